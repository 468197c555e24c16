/*
 * Describes the end of a live drag as a protobuf-net message of four optional fields: two 64-bit
 * object ids written as fixed64 and two uint system numbers written as varints. Each field sits in
 * a nullable backing, so protobuf-net writes it only when ShouldSerialize reports a value, and
 * Reset clears it back to unset. Reading an unset field gives 0. Setters skip OnPropertyChanged
 * when the stored value already equals the new one. Unrecognised tags are kept through the
 * explicit IExtensible member.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.LiveDragEnd
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class LiveDragEnd : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__live_drag_object_id;
    private uint? __pbn__drag_start_system;
    private uint? __pbn__drag_end_system;
    private ulong? __pbn__next_drag_object_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Written as fixed64. It stays unset, and unwritten, until a value is assigned.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong live_drag_object_id
    {
      get => this.__pbn__live_drag_object_id ?? 0UL;
      set
      {
        if (this.__pbn__live_drag_object_id == value)
          return;
        this.__pbn__live_drag_object_id = new ulong?(value);
        this.OnPropertyChanged("live_drag_object_id");
      }
    }

    /// <summary>
    /// protobuf-net finds this method by name to decide whether tag 1 is written. It checks only
    /// HasValue, so a stored 0 still goes out as eight bytes.
    /// </summary>
    public bool ShouldSerializelive_drag_object_id() => this.__pbn__live_drag_object_id.HasValue;

    public void Resetlive_drag_object_id() => this.__pbn__live_drag_object_id = new ulong?();

    /// <summary>
    /// This field is a varint. The value 300 encodes in two bytes, and an explicitly set 0 takes
    /// one.
    /// </summary>
    [ProtoMember(2)]
    public uint drag_start_system
    {
      get => this.__pbn__drag_start_system ?? 0U;
      set
      {
        if (this.__pbn__drag_start_system == value)
          return;
        this.__pbn__drag_start_system = new uint?(value);
        this.OnPropertyChanged("drag_start_system");
      }
    }

    public bool ShouldSerializedrag_start_system() => this.__pbn__drag_start_system.HasValue;

    public void Resetdrag_start_system() => this.__pbn__drag_start_system = new uint?();

    /// <summary>
    /// Unset reads as 0. Only ShouldSerialize tells an unsent value apart; an explicit 0 marks it
    /// set.
    /// </summary>
    [ProtoMember(3)]
    public uint drag_end_system
    {
      get => this.__pbn__drag_end_system ?? 0U;
      set
      {
        if (this.__pbn__drag_end_system == value)
          return;
        this.__pbn__drag_end_system = new uint?(value);
        this.OnPropertyChanged("drag_end_system");
      }
    }

    public bool ShouldSerializedrag_end_system() => this.__pbn__drag_end_system.HasValue;

    public void Resetdrag_end_system() => this.__pbn__drag_end_system = new uint?();

    /// <summary>
    /// Uses the same fixed64 layout as live_drag_object_id, so any id costs eight bytes whatever
    /// its size.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong next_drag_object_id
    {
      get => this.__pbn__next_drag_object_id ?? 0UL;
      set
      {
        if (this.__pbn__next_drag_object_id == value)
          return;
        this.__pbn__next_drag_object_id = new ulong?(value);
        this.OnPropertyChanged("next_drag_object_id");
      }
    }

    public bool ShouldSerializenext_drag_object_id() => this.__pbn__next_drag_object_id.HasValue;

    public void Resetnext_drag_object_id() => this.__pbn__next_drag_object_id = new ulong?();
  }
}
#endregion

/*
 * Describes the start of a live drag as a protobuf-net message: a fixed64 object id, a varint
 * start system, a repeated list of fixed64 drop ids, a varint stack id, a signed sell value and a
 * nested IconInfo. The scalars use nullable backings paired with ShouldSerialize and Reset, so
 * only assigned ones are written. The array and IconInfo are written when non-null. Every setter
 * raises OnPropertyChanged only on a real change.
 */
using System; 
using ProtoBuf; 
using SolneNia.Shared; 
using EA.Draneto.Network;

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.LiveDragStart
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class LiveDragStart : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__live_drag_object_id;
    private uint? __pbn__drag_start_system;
    private ulong[] _dropObjectIds;
    private ulong? __pbn__stack_id;
    private int? __pbn__sell_value;
    private IconInfo _iconInfo;

    /// <summary>
    /// Keeps the tags this class does not declare, so a message re-encoded after reading still
    /// carries them.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong live_drag_object_id
    {
      get => this.__pbn__live_drag_object_id ?? 0UL;
      set
      {
        // Compares the backing field, so assigning 0 to an unset field stores it. A 0 read from the
        // wire also passes through this setter, so it stays set.
        if (this.__pbn__live_drag_object_id == value)
          return;
        this.__pbn__live_drag_object_id = new ulong?(value);
        this.OnPropertyChanged("live_drag_object_id");
      }
    }

    public bool ShouldSerializelive_drag_object_id() => this.__pbn__live_drag_object_id.HasValue;

    public void Resetlive_drag_object_id() => this.__pbn__live_drag_object_id = new ulong?();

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
    /// Each element is written as fixed64 under tag 3. The change check is object.Equals on the
    /// array, which compares references. Assigning a new array with the same contents still raises
    /// a change, and editing elements in place raises nothing.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong[] drop_object_ids
    {
      get => _dropObjectIds;
      set
      {
        if (object.Equals(this._dropObjectIds, value))
          return;
        this._dropObjectIds = value;
        this.OnPropertyChanged("drop_object_ids");
      }
    }

    [ProtoMember(4)]
    public ulong stack_id
    {
      get => this.__pbn__stack_id ?? 0UL;
      set
      {
        if (this.__pbn__stack_id == value)
          return;
        this.__pbn__stack_id = new ulong?(value);
        this.OnPropertyChanged("stack_id");
      }
    }

    public bool ShouldSerializestack_id() => this.__pbn__stack_id.HasValue;

    public void Resetstack_id() => this.__pbn__stack_id = new ulong?();

    /// <summary>
    /// This is a plain int varint. Negative values such as -1 take ten bytes because they are not
    /// zigzag encoded.
    /// </summary>
    [ProtoMember(5)]
    public int sell_value
    {
      get => this.__pbn__sell_value ?? 0;
      set
      {
        if (this.__pbn__sell_value == value)
          return;
        this.__pbn__sell_value = new int?(value);
        this.OnPropertyChanged("sell_value");
      }
    }

    public bool ShouldSerializesell_value() => this.__pbn__sell_value.HasValue;

    public void Resetsell_value() => this.__pbn__sell_value = new int?();

    /// <summary>
    /// This is a nested message. While it is null it is not written.
    /// </summary>
    [ProtoMember(6)]
    public IconInfo icon_info
    {
      get => _iconInfo;
      set
      {
        if (object.Equals(this._iconInfo, value))
          return;
        this._iconInfo = value;
        this.OnPropertyChanged("icon_info");
      }
    }
  }
}
#endregion

/*
 * Protobuf record for a timed aspiration: an aspiration id, an end_time and an optional completed
 * flag, using field numbers 5 to 7.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class TimedAspiration : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__aspiration;
    private ulong __pbn__end_time;
    private bool? __pbn__completed;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired means field 5 is always written, even when 0, so no nullable field or
    /// ShouldSerialize method is used. FixedSize writes it as a fixed 8-byte value instead of a
    /// varint.
    /// </summary>
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public ulong aspiration
    {
      get => this.__pbn__aspiration;
      set
      {
        TimedAspiration timedAspiration = this;
        if (this.__pbn__aspiration == value)
          return;
        this.__pbn__aspiration = value;
        timedAspiration.OnPropertyChanged(nameof (aspiration));
      }
    }

    /// <summary>
    /// Also always written, but as a varint, so it is encoded differently from aspiration.
    /// </summary>
    [ProtoMember(6, IsRequired = true)]
    public ulong end_time
    {
      get => this.__pbn__end_time;
      set
      {
        TimedAspiration timedAspiration = this;
        if (this.__pbn__end_time == value)
          return;
        this.__pbn__end_time = value;
        timedAspiration.OnPropertyChanged(nameof (end_time));
      }
    }

    [ProtoMember(7)]
    public bool completed
    {
      // Only completed is optional. Unset reads false, and ShouldSerializecompleted leaves it out
      // until a value is assigned.
      get => this.__pbn__completed.GetValueOrDefault();
      set
      {
        TimedAspiration timedAspiration = this;
        if (__pbn__completed == value)
          return;
        this.__pbn__completed = new bool?(value);
        timedAspiration.OnPropertyChanged(nameof (completed));
      }
    }

    public bool ShouldSerializecompleted() => this.__pbn__completed.HasValue;

    public void Resetcompleted() => this.__pbn__completed = new bool?();
  }
}

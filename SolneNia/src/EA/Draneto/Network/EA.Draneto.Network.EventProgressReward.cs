/*
 * Defines one reward step of an event's progress as a protobuf-net contract: a progress id, a
 * progress type, the XP target and the rewards granted. Scalars keep nullable backing fields so
 * ShouldSerialize can tell an assigned default from an unassigned one. Setters notify through the
 * base class only on a real change.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class EventProgressReward : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint progress_id
    {
      get => __pbn__progress_id ?? default;
      set {
        var that = this;
        if (__pbn__progress_id == value)
          return;
        this.__pbn__progress_id = value;
        that.OnPropertyChanged("progress_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(ProgressType.PROGRESS_TYPE_UNKNOWN)]
    public ProgressType type
    {
      // An unassigned type reads as the enum's zero value through default, and assigning that
      // value explicitly still stores it, so it is written.
      get => __pbn__type ?? default;
      set
      {
        var that = this;
        if (__pbn__type == value)
          return;
        this.__pbn__type = value;
        that.OnPropertyChanged("type");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public long target_xp
    {
      get => __pbn__target_xp ?? default;
      set {
        var that = this;
        if (__pbn__target_xp == value)
          return;
        this.__pbn__target_xp = value;
        that.OnPropertyChanged("target_xp");
      }
    }
    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<Reward> rewards { get; } = new global::System.Collections.Generic.List<Reward>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializeprogress_id() => __pbn__progress_id != null;
    public void Resetprogress_id() => __pbn__progress_id = null;
    public bool ShouldSerializetype() => __pbn__type != null;
    public void Resettype() => __pbn__type = null;
    public bool ShouldSerializetarget_xp() => __pbn__target_xp != null;
    public void Resettarget_xp() => __pbn__target_xp = null;
    
    private uint? __pbn__progress_id;
    private ProgressType? __pbn__type;
    private long? __pbn__target_xp;
  }
}

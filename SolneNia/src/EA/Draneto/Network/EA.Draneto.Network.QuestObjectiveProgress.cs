/*
 * Records progress on one objective as a protobuf-net contract: the objective id, XP earned, a
 * catch-up id, a completion time and a completed flag. Scalars use nullable backing fields exposed
 * through ShouldSerialize and Reset. Each setter notifies through the base class only when the
 * incoming value differs from the stored one. completion_time is a reference with no
 * ShouldSerialize or Reset pair; it is cleared by assigning null.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class QuestObjectiveProgress : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint objective_id
    {
      get => __pbn__objective_id ?? default;
      set {
        var that = this;
        if (__pbn__objective_id == value)
          return;
        this.__pbn__objective_id = value;
        that.OnPropertyChanged("objective_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public long xp
    {
      get => __pbn__xp ?? default;
      set {
        var that = this;
        // The check uses the backing field, so 0 on an unset field is stored and written.
        if (__pbn__xp == value)
          return;
        this.__pbn__xp = value;
        that.OnPropertyChanged("xp");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public uint catch_up_id
    {
      // An unset catch_up_id reads as 0. Setting 0 on it stores it and fires a change.
      get => __pbn__catch_up_id ?? default;
      set {
        var that = this;
        if (__pbn__catch_up_id == value)
          return;
        this.__pbn__catch_up_id = value;
        that.OnPropertyChanged("catch_up_id");
      }
    }
    [global::ProtoBuf.ProtoMember(4)]
    public LocalizedDateAndTimeData completion_time
    {
      get => __pbn__completion_time;
      set {
        var that = this;
        // object.Equals is true for two nulls or the same instance; otherwise the value's own
        // Equals decides whether this counts as a change.
        if (object.Equals((object) __pbn__completion_time, (object) value))
          return;
        __pbn__completion_time = value;
        that.OnPropertyChanged("completion_time");
      }
    }
    [global::ProtoBuf.ProtoMember(5)]
    public bool completed
    {
      get => __pbn__completed ?? default;
      set {
        var that = this;
        // An unset completed reads false; assigning false stores it and notifies once, and from
        // then on the flag is written.
        if (__pbn__completed == value)
          return;
        this.__pbn__completed = value;
        that.OnPropertyChanged("completed");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializeobjective_id() => __pbn__objective_id != null;
    public void Resetobjective_id() => __pbn__objective_id = null;
    public bool ShouldSerializexp() => __pbn__xp != null;
    public void Resetxp() => __pbn__xp = null;
    public bool ShouldSerializecatch_up_id() => __pbn__catch_up_id != null;
    public void Resetcatch_up_id() => __pbn__catch_up_id = null;
    public bool ShouldSerializecompleted() => __pbn__completed != null;
    /// <summary>
    /// Unassigns completed without notifying; it reads false and is skipped on write until set
    /// again.
    /// </summary>
    public void Resetcompleted() => __pbn__completed = null;
    
    private uint? __pbn__objective_id;
    private long? __pbn__xp;
    private uint? __pbn__catch_up_id;
    private bool? __pbn__completed;
    /// <summary>
    /// No nullable wrapper: null here is both the unassigned state and what the getter returns.
    /// </summary>
    private LocalizedDateAndTimeData __pbn__completion_time;
  }

}

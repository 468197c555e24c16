/*
 * Describes one reward period as a protobuf-net contract: an id, start and end times, a name, the
 * quests in the period, its catch-up periods and a maximum XP. Scalars and the name keep nullable
 * backing fields so ShouldSerialize can report whether each was assigned. The two dates are plain
 * references with no such pair and are cleared by assigning null. The quest and catch-up lists are
 * created empty, never replaced, and filled in place, and setters notify through the base class
 * only on a real change.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class RewardPeriod : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint reward_period_id
    {
      get => __pbn__reward_period_id ?? default;
      set {
        var that = this;
        // The check uses the backing field, so setting 0 on an unset field stores it and it is
        // written.
        if (__pbn__reward_period_id == value)
          return;
        this.__pbn__reward_period_id = value;
        that.OnPropertyChanged("reward_period_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public LocalizedDateAndTimeData start_date
    {
      get => __pbn__start_date;
      set {
        var that = this;
        // object.Equals: two nulls or the same instance count as unchanged; other values defer to
        // their own Equals.
        if (object.Equals((object) __pbn__start_date, (object) value))
          return;
        __pbn__start_date = value;
        that.OnPropertyChanged("start_date");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public LocalizedDateAndTimeData end_date
    {
      get => __pbn__end_date;
      set {
        var that = this;
        if (object.Equals((object) __pbn__end_date, (object) value))
          return;
        __pbn__end_date = value;
        that.OnPropertyChanged("end_date");
      }
    }
    [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get => __pbn__name ?? "";
      set {
        var that = this;
        if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal))
          return;
        this.__pbn__name = value;
        that.OnPropertyChanged("name");
      }
    }
    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<Quest> quests { get; } = new global::System.Collections.Generic.List<Quest>();

    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<CatchUpPeriod> catch_up_periods { get; } = new global::System.Collections.Generic.List<CatchUpPeriod>();

    [global::ProtoBuf.ProtoMember(7)]
    public long max_xp
    {
      get => __pbn__max_xp ?? default;
      set {
        var that = this;
        // An unset max_xp reads 0; assigning 0 still stores it and notifies, so it is written.
        if (__pbn__max_xp == value)
          return;
        this.__pbn__max_xp = value;
        that.OnPropertyChanged("max_xp");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializename() => __pbn__name != null;
    public void Resetname() => __pbn__name = null;
    public bool ShouldSerializereward_period_id() => __pbn__reward_period_id != null;
    public void Resetreward_period_id() => __pbn__reward_period_id = null;
    public bool ShouldSerializemax_xp() => __pbn__max_xp != null;
    public void Resetmax_xp() => __pbn__max_xp = null;
    
    private uint? __pbn__reward_period_id;
    private string __pbn__name;
    private long? __pbn__max_xp;
  private  LocalizedDateAndTimeData __pbn__start_date;
  private  LocalizedDateAndTimeData __pbn__end_date;
  }
}

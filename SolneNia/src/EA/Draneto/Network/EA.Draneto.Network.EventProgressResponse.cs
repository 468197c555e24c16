/*
 * Describes a response listing per-event progress: the outer contract holds a list of
 * EventProgress entries, and each entry carries an event id, accumulated event XP, a list of
 * RewardPeriodProgress items and a list of ProgressReward items. The lists are get-only and
 * created empty, so deserialization fills the existing instances and callers add or remove items
 * rather than replace them. List edits raise no property-change notification here. Scalars use
 * nullable backing fields whose ShouldSerialize methods report whether a value was assigned.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class EventProgressResponse : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<EventProgress> event_progress { get; } = new global::System.Collections.Generic.List<EventProgress>();

    /// <summary>
    /// Nested contract for one event's progress; unknown wire fields go into its own extension
    /// data, separate from the outer message's.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EventProgress : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension __pbn__extensionData;

      [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
      public string event_id
      {
        get => __pbn__event_id ?? "";
        set {
          var that = this;
          if (string.Equals(__pbn__event_id, value, global::System.StringComparison.Ordinal))
            return;
          this.__pbn__event_id = value;
          that.OnPropertyChanged("event_id");
        }
      }
      [global::ProtoBuf.ProtoMember(2)]
      public long event_xp
      {
        get => __pbn__event_xp ?? default;
        set {
          var that = this;
          // The check uses the backing field, so setting 0 on an unset field stores it.
          if (__pbn__event_xp == value)
            return;
          this.__pbn__event_xp = value;
          that.OnPropertyChanged("event_xp");
        }
      }
      [global::ProtoBuf.ProtoMember(3)]
      public global::System.Collections.Generic.List<RewardPeriodProgress> progress { get; } = new global::System.Collections.Generic.List<RewardPeriodProgress>();

      [global::ProtoBuf.ProtoMember(4)]
      public global::System.Collections.Generic.List<ProgressReward> progress_rewards { get; } = new global::System.Collections.Generic.List<ProgressReward>();

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      public bool ShouldSerializeevent_id() => __pbn__event_id != null;
      public void Resetevent_id() => __pbn__event_id = null;
      public bool ShouldSerializeevent_xp() => __pbn__event_xp != null;
      /// <summary>
      /// Returns event_xp to unassigned, so it reads as 0 and is not written; no notification is
      /// raised.
      /// </summary>
      public void Resetevent_xp() => __pbn__event_xp = null;
      
      private string __pbn__event_id;
      private long? __pbn__event_xp;
    }

  }
}

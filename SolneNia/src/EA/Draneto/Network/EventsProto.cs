/*
 * Defines protobuf-net message contracts for event progress, reward periods, quest progress,
 * player inventory and an envelope message that carries them. The data nests as
 * EventsControlMessage, then EventProgressUpdate, then RewardPeriodProgress, then QuestProgress,
 * then QuestObjectiveProgress. Optional scalars keep a nullable backing field so that presence is
 * tracked apart from value: the getter returns the type default when the field is absent,
 * ShouldSerialize* tells protobuf-net whether to write it, and Reset* makes it absent again.
 * Setters call the base class's OnPropertyChanged only when the stored value actually changes, and
 * every class keeps fields it cannot match in extension data.
 */
namespace EA.Draneto.Network {
  /// <summary>
  /// Progress of one quest: its objectives, XP, a catch-up id, a completion time, and separate
  /// completed and canceled flags that this class does not check against each other.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class QuestProgress : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds wire fields that match no ProtoMember here, so they survive a read followed by a
    /// write; GetExtensionObject creates it only when asked with createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public uint quest_id {
      get => __pbn__quest_id.GetValueOrDefault();
      // Setting the value already held raises no notification; a default 0 assigned to a never-set
      // field is stored and written.
      set { var tmp = this; if (__pbn__quest_id != value) { __pbn__quest_id = value; tmp.OnPropertyChanged("quest_id"); } }
    }
    /// <summary>
    /// Null means absent, which is how an explicit 0 stays distinct from a field that was never
    /// set.
    /// </summary>
    private uint? __pbn__quest_id;
    public bool ShouldSerializequest_id() => __pbn__quest_id != null;
    /// <summary>
    /// Clears presence without raising OnPropertyChanged, so listeners see no change even though
    /// the getter still reads 0.
    /// </summary>
    public void Resetquest_id() => __pbn__quest_id = null;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Getter-only list that protobuf-net fills by adding decoded items; an empty list writes
    /// nothing for field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.QuestObjectiveProgress> quest_objective_progress { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Network.QuestObjectiveProgress>();

    [global::ProtoBuf.ProtoMember(3)]
    public long xp {
      // Returns 0 when absent, so use ShouldSerializexp to tell a real 0 from a missing value.
      get => __pbn__xp.GetValueOrDefault();
      set { var tmp = this; if (__pbn__xp != value) { __pbn__xp = value; tmp.OnPropertyChanged("xp"); } }
    }
    private long? __pbn__xp;
    public bool ShouldSerializexp() => __pbn__xp != null;
    public void Resetxp() => __pbn__xp = null;

    [global::ProtoBuf.ProtoMember(4)]
    public uint catch_up_id {
      get => __pbn__catch_up_id.GetValueOrDefault();
      set { var tmp = this; if (__pbn__catch_up_id != value) { __pbn__catch_up_id = value; tmp.OnPropertyChanged("catch_up_id"); } }
    }
    private uint? __pbn__catch_up_id;
    public bool ShouldSerializecatch_up_id() => __pbn__catch_up_id != null;
    public void Resetcatch_up_id() => __pbn__catch_up_id = null;

    /// <summary>
    /// A reference with no ShouldSerialize method: null is simply not written, and a non-null value
    /// is always written.
    /// </summary>
    private global::EA.Draneto.Network.LocalizedDateAndTimeData? __pbn__completion_time;
    [global::ProtoBuf.ProtoMember(5)]
    public global::EA.Draneto.Network.LocalizedDateAndTimeData completion_time {
      get => __pbn__completion_time;
      // Object.Equals defers to the LocalizedDateAndTimeData type's own equality, so whether an
      // equal but different instance raises a notification depends on that type.
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__completion_time, value)) { __pbn__completion_time = value; tmp.OnPropertyChanged("completion_time"); } }
    }

    /// <summary>
    /// Completed and canceled are independent; both can be true at once as far as this class is
    /// concerned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public bool completed {
      get => __pbn__completed.GetValueOrDefault();
      set { var tmp = this; if (__pbn__completed != value) { __pbn__completed = value; tmp.OnPropertyChanged("completed"); } }
    }
    private bool? __pbn__completed;
    public bool ShouldSerializecompleted() => __pbn__completed != null;
    public void Resetcompleted() => __pbn__completed = null;

    [global::ProtoBuf.ProtoMember(7)]
    public bool canceled {
      get => __pbn__canceled.GetValueOrDefault();
      set { var tmp = this; if (__pbn__canceled != value) { __pbn__canceled = value; tmp.OnPropertyChanged("canceled"); } }
    }
    private bool? __pbn__canceled;
    public bool ShouldSerializecanceled() => __pbn__canceled != null;
    public void Resetcanceled() => __pbn__canceled = null;

  }

  /// <summary>
  /// Progress for one event, identified by a string id, split into per-reward-period progress plus
  /// a total event XP.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class EventProgressUpdate : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    /// <summary>
    /// Null marks absence; the getter maps it to "" so readers never receive null.
    /// </summary>
    private string __pbn__event_id;
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue("")]
    public string event_id {
      get => __pbn__event_id ?? "";
      // Ordinal comparison means a change in letter case counts as a change. Assigning "" to an
      // absent id stores it and makes it serialize, while assigning null when already absent does
      // nothing.
      set { var tmp = this; if (!string.Equals(__pbn__event_id, value, global::System.StringComparison.Ordinal)) { __pbn__event_id = value; tmp.OnPropertyChanged("event_id"); } }
    }
    public bool ShouldSerializeevent_id() => __pbn__event_id != null;
    public void Resetevent_id() => __pbn__event_id = null;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.RewardPeriodProgress> progress { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Network.RewardPeriodProgress>();

    [global::ProtoBuf.ProtoMember(3)]
    public long event_xp {
      get => __pbn__event_xp.GetValueOrDefault();
      set { var tmp = this; if (__pbn__event_xp != value) { __pbn__event_xp = value; tmp.OnPropertyChanged("event_xp"); } }
    }
    private long? __pbn__event_xp;
    public bool ShouldSerializeevent_xp() => __pbn__event_xp != null;
    public void Resetevent_xp() => __pbn__event_xp = null;

  }

  /// <summary>
  /// One reward period's id plus the progress of each quest it contains.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class RewardPeriodProgress : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public uint reward_period_id {
      get => __pbn__reward_period_id.GetValueOrDefault();
      set { var tmp = this; if (__pbn__reward_period_id != value) { __pbn__reward_period_id = value; tmp.OnPropertyChanged("reward_period_id"); } }
    }
    private uint? __pbn__reward_period_id;
    public bool ShouldSerializereward_period_id() => __pbn__reward_period_id != null;
    public void Resetreward_period_id() => __pbn__reward_period_id = null;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.QuestProgress> quest_progress { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Network.QuestProgress>();

  }

  /// <summary>
  /// Inventory reply carrying only a list of Reward messages.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PlayerInventoryResponse : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Network.Reward> rewards { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Network.Reward>();

  }

  /// <summary>
  /// Envelope for event traffic: an opcode, an optional transaction id, and optional payload
  /// members numbered 3 to 9. Nothing in this class links which payload is set to the opcode.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class EventsControlMessage : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Not nullable: a fresh message holds the enum's default value.
    /// </summary>
    private global::EA.Draneto.Network.EventsOpTypes __pbn__opCode = default;
    /// <summary>
    /// IsRequired makes protobuf-net always write field 1, even at the default value, so this
    /// member has no ShouldSerialize or Reset pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public global::EA.Draneto.Network.EventsOpTypes opCode {
      get => __pbn__opCode;
      set { var tmp = this; if (__pbn__opCode != value) { __pbn__opCode = value; tmp.OnPropertyChanged("opCode"); } }
    }
    /// <summary>
    /// Field tags, not declaration order, identify members on the wire, so this list is still field
    /// 4 even though it is declared before field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<global::DRASANEX.Draneto.Network.EventDefinition> event_definition { get; } = new global::System.Collections.Generic.List<global::DRASANEX.Draneto.Network.EventDefinition>();

    [global::ProtoBuf.ProtoMember(2)]
    public ulong transactionId {
      get => __pbn__transactionId.GetValueOrDefault();
      set { var tmp = this; if (__pbn__transactionId != value) { __pbn__transactionId = value; tmp.OnPropertyChanged("transactionId"); } }
    }
    private ulong? __pbn__transactionId;
    public bool ShouldSerializetransactionId() => __pbn__transactionId != null;
    public void ResettransactionId() => __pbn__transactionId = null;

    /// <summary>
    /// Like the payload members below, it is a nullable reference that is written only when set.
    /// </summary>
    private global::EA.Draneto.Network.ServerResponse? __pbn__response;
    [global::ProtoBuf.ProtoMember(3)]
    public global::EA.Draneto.Network.ServerResponse? response {
      get => __pbn__response;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__response, value)) { __pbn__response = value; tmp.OnPropertyChanged("response"); } }
    }

    private global::EA.Draneto.Network.EventProgressUpdate __pbn__event_progress_update;
    [global::ProtoBuf.ProtoMember(5)]
    public global::EA.Draneto.Network.EventProgressUpdate event_progress_update {
      get => __pbn__event_progress_update;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__event_progress_update, value)) { __pbn__event_progress_update = value; tmp.OnPropertyChanged("event_progress_update"); } }
    }

    private global::EA.Draneto.Network.ClaimedRewardUpdate __pbn__claimed_reward_update;
    [global::ProtoBuf.ProtoMember(6)]
    public global::EA.Draneto.Network.ClaimedRewardUpdate claimed_reward_update {
      get => __pbn__claimed_reward_update;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__claimed_reward_update, value)) { __pbn__claimed_reward_update = value; tmp.OnPropertyChanged("claimed_reward_update"); } }
    }

    private global::EA.Draneto.Network.EventProgressResponse __pbn__event_progress_response;
    [global::ProtoBuf.ProtoMember(7)]
    public global::EA.Draneto.Network.EventProgressResponse event_progress_response {
      get => __pbn__event_progress_response;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__event_progress_response, value)) { __pbn__event_progress_response = value; tmp.OnPropertyChanged("event_progress_response"); } }
    }

    private global::EA.Draneto.Network.PlayerInventoryResponse __pbn__player_inventory_response;
    [global::ProtoBuf.ProtoMember(8)]
    public global::EA.Draneto.Network.PlayerInventoryResponse player_inventory_response {
      get => __pbn__player_inventory_response;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__player_inventory_response, value)) { __pbn__player_inventory_response = value; tmp.OnPropertyChanged("player_inventory_response"); } }
    }

    /// <summary>
    /// Presence is tracked as for the other scalars; the getter returns default(EventVersion) when
    /// absent, whatever the DefaultValue attribute names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9)]
    [global::System.ComponentModel.DefaultValue(EventVersion.UNKNOWN)]
    public global::EA.Draneto.Network.EventVersion max_event_version {
      get => __pbn__max_event_version.GetValueOrDefault();
      set { var tmp = this; if (__pbn__max_event_version != value) { __pbn__max_event_version = value; tmp.OnPropertyChanged("max_event_version"); } }
    }
    private global::EA.Draneto.Network.EventVersion? __pbn__max_event_version;
    public bool ShouldSerializemax_event_version() => __pbn__max_event_version != null;
    public void Resetmax_event_version() => __pbn__max_event_version = null;

  }

  /// <summary>
  /// Associates one unit id with a packed array of trait values.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class UnitTraitData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Required field, always written, so a unit id of 0 still goes on the wire.
    /// </summary>
    private uint __pbn__unitId = default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint unitId {
      get => __pbn__unitId;
      set { var tmp = this; if (__pbn__unitId != value) { __pbn__unitId = value; tmp.OnPropertyChanged("unitId"); } }
    }
    /// <summary>
    /// FixedSize encodes each element as an 8-byte fixed64 instead of a varint. The setter's
    /// Object.Equals is reference equality for arrays, so a new array with the same contents still
    /// raises a notification, while editing elements in place raises none.
    /// </summary>
    private ulong[] __pbn__traits;
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[]?traits {
      get => __pbn__traits;
      set { var tmp = this; if (!global::System.Object.Equals(__pbn__traits, value)) { __pbn__traits = value; tmp.OnPropertyChanged("traits"); } }
    }
  }

}

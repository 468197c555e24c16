/*
 * Defines protobuf-net message classes for persisted state: BucksData, with its nested
 * UnlockedPerk entries, and a goal tracker record. SituationGoalTrackerData holds chain
 * descriptors, minor goals, one main goal and completed goals, and SituationGoalData can nest
 * further goals through sub_goals. Each optional scalar keeps a nullable backing field, so a read
 * returns a default when the field is unset, ShouldSerialize reports presence, and Reset clears
 * it. Setters return early on an equal value; otherwise they store the value, then call
 * OnPropertyChanged from BRADATOProtoBuf with the property name. Fields with tags these classes do
 * not declare are kept through IExtensible.
 */
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
  /// <summary>
  /// Holds bucks_type and amount as optional varint fields, the unlocked_perks entries, and a
  /// frozen_perk_ids array with frozen_business_rank_value; every scalar here follows the same
  /// presence pattern of nullable field, default on read, ShouldSerialize and Reset.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class BucksData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1)]
    public uint bucks_type
    {
      get => __pbn__bucks_type.GetValueOrDefault();
      
      // Every optional setter compares the backing field, not the getter that turns an unset field
      // into its default. Assigning the default to an unset field stores it: it is serialized and
      // raises a change event. For example, on a new record bucks_type = 0 makes
      // ShouldSerializebucks_type() true and 0 is written.
      set
      {
        var obj = this;
        if (__pbn__bucks_type == value)
          return;
        __pbn__bucks_type = new uint?(value);
        // The backing field is assigned before OnPropertyChanged runs, so a handler that reads
        // bucks_type already sees the new value.
        obj.OnPropertyChanged("bucks_type");
      }
    }

    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize-plus-property-name pattern, so
    /// renaming the property without renaming this method detaches it from presence tracking.
    /// </summary>
    public bool ShouldSerializebucks_type() => __pbn__bucks_type.HasValue;

    /// <summary>
    /// Reset returns the field to unset: the getter reads 0 again and the field is omitted, but no
    /// OnPropertyChanged is raised, unlike assigning a value, which notifies.
    /// </summary>
    public void Resetbucks_type() => __pbn__bucks_type = new uint?();

    [global::ProtoBuf.ProtoMember(2)]
    public uint amount
    {
      get => __pbn__amount.GetValueOrDefault();
      
      set
      {
        var obj = this;
        // The lifted comparison never matches an unset field, so the first assignment always
        // stores and notifies; later assignments of the same value are skipped.
        if (__pbn__amount == value)
          return;
        __pbn__amount = new uint?(value);
        obj.OnPropertyChanged("amount");
      }
    }

    public bool ShouldSerializeamount() => __pbn__amount.HasValue;

    public void Resetamount() => __pbn__amount = new uint?();

    /// <summary>
    /// Get-only and created with the record, so it is never null; since there is no setter,
    /// protobuf-net fills it on read by adding items, and item order is kept as read and written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<UnlockedPerk> unlocked_perks { get; } = new global::System.Collections.Generic.List<UnlockedPerk>();

    /// <summary>
    /// There is no ShouldSerialize or Reset here, so presence is null versus non-null.
    /// object.Equals compares array references: assigning a new {1, 2} over a held {1, 2} stores
    /// and notifies, while editing elements of the held array notifies nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public ulong[] frozen_perk_ids
    {
      get => __pbn__frozen_perk_ids;
      
      set
      {
        var obj = this;
        if (object.Equals((object)__pbn__frozen_perk_ids, (object)value))
          return;
        __pbn__frozen_perk_ids = value;
        obj.OnPropertyChanged(nameof(frozen_perk_ids));
      }
    }

    [global::ProtoBuf.ProtoMember(5)]
    public float frozen_business_rank_value
    {
      get => __pbn__frozen_business_rank_value.GetValueOrDefault();
      
      set
      {
        var obj = this;
        // NaN never equals itself, so assigning float.NaN stores and notifies on every call, even
        // when the field already holds NaN. A float is written as a fixed 32-bit value.
        if (__pbn__frozen_business_rank_value == value)
          return;
        __pbn__frozen_business_rank_value = new float?(value);
        obj.OnPropertyChanged("frozen_business_rank_value");
      }
    }

    public bool ShouldSerializefrozen_business_rank_value() => __pbn__frozen_business_rank_value.HasValue;

    public void Resetfrozen_business_rank_value() => __pbn__frozen_business_rank_value = new float?();

    /// <summary>
    /// Stores fields read from the wire whose tags this class does not declare, so protobuf-net can
    /// write them back and a load-and-save round trip keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    private uint? __pbn__bucks_type;

    private uint? __pbn__amount;

    private ulong[] __pbn__frozen_perk_ids;

    private float? __pbn__frozen_business_rank_value;

    /// <summary>
    /// The backing field is passed by ref so the helper can create and store the extension object
    /// on first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// One entry of unlocked_perks: perk and unlock_reason codes, time_left and timestamp as varint
    /// ulongs, and currently_unlocked, the only field here whose unset value is not the type
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class UnlockedPerk : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1)]
      public uint perk
      {
        get => __pbn__perk.GetValueOrDefault();
        
        set
        {
          var obj = this;
          if (__pbn__perk == value)
            return;
          __pbn__perk = new uint?(value);
          obj.OnPropertyChanged("perk");
        }
      }

      public bool ShouldSerializeperk() => __pbn__perk.HasValue;

      public void Resetperk() => __pbn__perk = new uint?();

      [global::ProtoBuf.ProtoMember(2)]
      public uint unlock_reason
      {
        get => __pbn__unlock_reason.GetValueOrDefault();
        
        set
        {
          var obj = this;
          if (__pbn__unlock_reason == value)
            return;
          __pbn__unlock_reason = new uint?(value);
          obj.OnPropertyChanged("unlock_reason");
        }
      }

      public bool ShouldSerializeunlock_reason() => __pbn__unlock_reason.HasValue;

      public void Resetunlock_reason() => __pbn__unlock_reason = new uint?();

      /// <summary>
      /// Without FixedSize a ulong is a varint sized by its value: 300 takes 2 bytes, while the
      /// FixedSize ids in the goal records always take 8.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3)]
      public ulong time_left
      {
        get => __pbn__time_left.GetValueOrDefault();
        
        set
        {
          var obj = this;
          if (__pbn__time_left == value)
            return;
          __pbn__time_left = new ulong?(value);
          obj.OnPropertyChanged("time_left");
        }
      }

      public bool ShouldSerializetime_left() => __pbn__time_left.HasValue;

      public void Resettime_left() => __pbn__time_left = new ulong?();

      [global::ProtoBuf.ProtoMember(4)]
      public ulong timestamp
      {
        get => __pbn__timestamp.GetValueOrDefault();
        
        set
        {
          var obj = this;
          if (__pbn__timestamp == value)
            return;
          __pbn__timestamp = new ulong?(value);
          obj.OnPropertyChanged("timestamp");
        }
      }

      public bool ShouldSerializetimestamp() => __pbn__timestamp.HasValue;

      public void Resettimestamp() => __pbn__timestamp = new ulong?();

      [global::System.ComponentModel.DefaultValue(true)]
      [global::ProtoBuf.ProtoMember(5)]
      public bool currently_unlocked
      {
        get
        {
          // When the field was never set, this reports true, which matches DefaultValue(true).
          // Assigning true to an unset record still stores it, so ShouldSerializecurrently_unlocked
          // turns true and the field is written.
          bool? locked = __pbn__currently_unlocked;
          return !locked.HasValue ? true : locked.GetValueOrDefault();
        }
        
        set
        {
          var obj = this;
          if (__pbn__currently_unlocked == value)
            return;
          __pbn__currently_unlocked = new bool?(value);
          obj.OnPropertyChanged("currently_unlocked");
        }
      }

      public bool ShouldSerializecurrently_unlocked() => __pbn__currently_unlocked.HasValue;

      /// <summary>
      /// After a reset the getter reports true again, not false; only an explicit assignment of
      /// false makes it read false.
      /// </summary>
      public void Resetcurrently_unlocked() => __pbn__currently_unlocked = new bool?();

      private global::ProtoBuf.IExtension __pbn__extensionData;

      private uint? __pbn__perk;

      private uint? __pbn__unlock_reason;

      private ulong? __pbn__time_left;

      private ulong? __pbn__timestamp;

      private bool? __pbn__currently_unlocked;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
  }

  /// <summary>
  /// One goal record. sub_goals holds more SituationGoalData, so a tree of any depth is stored and
  /// written recursively. The id-like ulongs use FixedSize, while count and completed_time are
  /// varints.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationGoalData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the other scalars, goal_type_id has a plain ulong backing field and no
    /// ShouldSerialize or Reset, so it is always written, as 0 if never set. On a new record,
    /// assigning 0 equals the stored 0, so the setter returns early and raises no notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong goal_type_id
    {
      get => __pbn__goal_type_id;
      
      set
      {
        var obj = this;
        if (__pbn__goal_type_id == value)
          return;
        __pbn__goal_type_id = value;
        obj.OnPropertyChanged("goal_type_id");
      }
    }

    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong actor_id
    {
      get => __pbn__actor_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__actor_id == value)
          return;
        __pbn__actor_id = new ulong?(value);
        obj.OnPropertyChanged("actor_id");
      }
    }

    public bool ShouldSerializeactor_id() => __pbn__actor_id.HasValue;

    public void Resetactor_id() => __pbn__actor_id = new ulong?();

    [global::ProtoBuf.ProtoMember(3)]
    public uint count
    {
      get => __pbn__count.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__count == value)
          return;
        __pbn__count = new uint?(value);
        obj.OnPropertyChanged("count");
      }
    }

    public bool ShouldSerializecount() => __pbn__count.HasValue;

    public void Resetcount() => __pbn__count = new uint?();

    [global::ProtoBuf.ProtoMember(4)]
    public bool completed
    {
      get => __pbn__completed.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__completed == value)
          return;
        __pbn__completed = new bool?(value);
        obj.OnPropertyChanged("completed");
      }
    }

    public bool ShouldSerializecompleted() => __pbn__completed.HasValue;

    public void Resetcompleted() => __pbn__completed = new bool?();

    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong chain_id
    {
      get => __pbn__chain_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__chain_id == value)
          return;
        __pbn__chain_id = new ulong?(value);
        obj.OnPropertyChanged("chain_id");
      }
    }

    public bool ShouldSerializechain_id() => __pbn__chain_id.HasValue;

    public void Resetchain_id() => __pbn__chain_id = new ulong?();

    /// <summary>
    /// Its tag is 11 though it is declared before tag 6; the number, not the declaration order,
    /// identifies the field, so stored data depends on the numbers staying as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11)]
    public global::System.Collections.Generic.List<SituationGoalData> sub_goals { get; } = new global::System.Collections.Generic.List<SituationGoalData>();

    [global::ProtoBuf.ProtoMember(6)]
    public byte[] custom_data
    {
      get => __pbn__custom_data;
      
      set
      {
        var obj = this;
        // The bytes are opaque to this class. The comparison is by array reference, so an equal
        // copy still notifies. Because ShouldSerialize keys on null, an empty array is written as
        // a present, zero-length field.
        if (object.Equals((object)__pbn__custom_data, (object)value))
          return;
        __pbn__custom_data = value;
        obj.OnPropertyChanged(nameof(custom_data));
      }
    }

    public bool ShouldSerializecustom_data() => __pbn__custom_data != null;

    /// <summary>
    /// Clearing to null makes ShouldSerializecustom_data false and raises no notification.
    /// </summary>
    public void Resetcustom_data() => __pbn__custom_data = null;

    [global::ProtoBuf.ProtoMember(7)]
    public bool locked
    {
      get => __pbn__locked.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__locked == value)
          return;
        __pbn__locked = new bool?(value);
        obj.OnPropertyChanged("locked");
      }
    }

    public bool ShouldSerializelocked() => __pbn__locked.HasValue;

    public void Resetlocked() => __pbn__locked = new bool?();

    [global::ProtoBuf.ProtoMember(8)]
    public ulong completed_time
    {
      get => __pbn__completed_time.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__completed_time == value)
          return;
        __pbn__completed_time = new ulong?(value);
        obj.OnPropertyChanged("completed_time");
      }
    }

    public bool ShouldSerializecompleted_time() => __pbn__completed_time.HasValue;

    public void Resetcompleted_time() => __pbn__completed_time = new ulong?();

    [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong target_id
    {
      get => __pbn__target_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__target_id == value)
          return;
        __pbn__target_id = new ulong?(value);
        obj.OnPropertyChanged("target_id");
      }
    }

    public bool ShouldSerializetarget_id() => __pbn__target_id.HasValue;

    public void Resettarget_id() => __pbn__target_id = new ulong?();

    [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong secondary_target_id
    {
      get => __pbn__secondary_target_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__secondary_target_id == value)
          return;
        __pbn__secondary_target_id = new ulong?(value);
        obj.OnPropertyChanged("secondary_target_id");
      }
    }

    public bool ShouldSerializesecondary_target_id() => __pbn__secondary_target_id.HasValue;

    public void Resetsecondary_target_id() => __pbn__secondary_target_id = new ulong?();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    private ulong __pbn__goal_type_id;

    private ulong? __pbn__actor_id;

    private uint? __pbn__count;

    private bool? __pbn__completed;

    private ulong? __pbn__chain_id;

    private byte[] __pbn__custom_data;

    private bool? __pbn__locked;

    private ulong? __pbn__completed_time;

    private ulong? __pbn__target_id;

    private ulong? __pbn__secondary_target_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Wraps one SituationGoalData as a nested message together with chosen_goal_set_type_id; the
  /// tracker keeps these records in completed_goals.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CompletedSituationGoalData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1)]
    public SituationGoalData situation_goal
    {
      get => __pbn__situation_goal;
      
      set
      {
        var obj = this;
        // object.Equals handles null on either side, so assigning null over null returns early;
        // for two instances, the result depends on whatever equality SituationGoalData uses.
        if (object.Equals((object)__pbn__situation_goal, (object)value))
          return;
        __pbn__situation_goal = value;
        obj.OnPropertyChanged(nameof(situation_goal));
      }
    }

    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong chosen_goal_set_type_id
    {
      get => __pbn__chosen_goal_set_type_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__chosen_goal_set_type_id == value)
          return;
        __pbn__chosen_goal_set_type_id = new ulong?(value);
        obj.OnPropertyChanged("chosen_goal_set_type_id");
      }
    }

    public bool ShouldSerializechosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id.HasValue;

    public void Resetchosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id = new ulong?();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    private SituationGoalData __pbn__situation_goal;

    private ulong? __pbn__chosen_goal_set_type_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Describes one entry of the tracker's chains list: the starting and chosen goal set ids and
  /// chain_id, all FixedSize, plus display_position, which has a non-zero default.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationGoalChainData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong starting_goal_set_type_id
    {
      get => __pbn__starting_goal_set_type_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__starting_goal_set_type_id == value)
          return;
        __pbn__starting_goal_set_type_id = new ulong?(value);
        obj.OnPropertyChanged("starting_goal_set_type_id");
      }
    }

    public bool ShouldSerializestarting_goal_set_type_id() => __pbn__starting_goal_set_type_id.HasValue;

    public void Resetstarting_goal_set_type_id() => __pbn__starting_goal_set_type_id = new ulong?();

    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong chosen_goal_set_type_id
    {
      get => __pbn__chosen_goal_set_type_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__chosen_goal_set_type_id == value)
          return;
        __pbn__chosen_goal_set_type_id = new ulong?(value);
        obj.OnPropertyChanged("chosen_goal_set_type_id");
      }
    }

    public bool ShouldSerializechosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id.HasValue;

    public void Resetchosen_goal_set_type_id() => __pbn__chosen_goal_set_type_id = new ulong?();

    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong chain_id
    {
      get => __pbn__chain_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__chain_id == value)
          return;
        __pbn__chain_id = new ulong?(value);
        obj.OnPropertyChanged("chain_id");
      }
    }

    public bool ShouldSerializechain_id() => __pbn__chain_id.HasValue;

    public void Resetchain_id() => __pbn__chain_id = new ulong?();

    [global::System.ComponentModel.DefaultValue(-1)]
    [global::ProtoBuf.ProtoMember(4)]
    public int display_position
    {
      get
      {
        // An unset position reads as -1, the DefaultValue. Setting -1 on an unset record stores it,
        // so the field is present.
        int? locked = __pbn__display_position;
        return !locked.HasValue ? -1 : locked.GetValueOrDefault();
      }
      
      set
      {
        var obj = this;
        if (__pbn__display_position == value)
          return;
        __pbn__display_position = new int?(value);
        obj.OnPropertyChanged("display_position");
      }
    }

    /// <summary>
    /// Once set, -1 is written like any other value. As a negative int32 varint it takes ten bytes
    /// plus the tag, whereas an unset field costs nothing.
    /// </summary>
    public bool ShouldSerializedisplay_position() => __pbn__display_position.HasValue;

    /// <summary>
    /// After a reset the getter reads -1 again, not 0.
    /// </summary>
    public void Resetdisplay_position() => __pbn__display_position = new int?();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    private ulong? __pbn__starting_goal_set_type_id;

    private ulong? __pbn__chosen_goal_set_type_id;

    private ulong? __pbn__chain_id;

    private int? __pbn__display_position;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Top-level goal state: has_offered_goals, inherited_target_id, the chains, minor_goals, one
  /// main_goal, completed_goals and the tracker type. The three lists are get-only and never null,
  /// while main_goal stays null until assigned or read.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationGoalTrackerData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1)]
    public bool has_offered_goals
    {
      get => __pbn__has_offered_goals.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__has_offered_goals == value)
          return;
        __pbn__has_offered_goals = new bool?(value);
        obj.OnPropertyChanged("has_offered_goals");
      }
    }

    public bool ShouldSerializehas_offered_goals() => __pbn__has_offered_goals.HasValue;

    public void Resethas_offered_goals() => __pbn__has_offered_goals = new bool?();

    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong inherited_target_id
    {
      get => __pbn__inherited_target_id.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__inherited_target_id == value)
          return;
        __pbn__inherited_target_id = new ulong?(value);
        obj.OnPropertyChanged("inherited_target_id");
      }
    }

    public bool ShouldSerializeinherited_target_id() => __pbn__inherited_target_id.HasValue;

    public void Resetinherited_target_id() => __pbn__inherited_target_id = new ulong?();

    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<SituationGoalChainData> chains { get; } = new global::System.Collections.Generic.List<SituationGoalChainData>();

    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<SituationGoalData> minor_goals { get; } = new global::System.Collections.Generic.List<SituationGoalData>();

    /// <summary>
    /// Held apart from minor_goals. If the same SituationGoalData instance were placed in both, it
    /// would be written once per field and read back as two separate objects, since no reference
    /// identity is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5)]
    public SituationGoalData main_goal
    {
      get => __pbn__main_goal;
      
      set
      {
        var obj = this;
        if (object.Equals((object)__pbn__main_goal, (object)value))
          return;
        __pbn__main_goal = value;
        obj.OnPropertyChanged(nameof(main_goal));
      }
    }

    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<CompletedSituationGoalData> completed_goals { get; } = new global::System.Collections.Generic.List<CompletedSituationGoalData>();

    /// <summary>
    /// STANDARD_GOAL_TRACKER is 0, so GetValueOrDefault on an unset field yields the same value the
    /// DefaultValue attribute names. Assigning it to an unset tracker still stores it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7)]
    [global::System.ComponentModel.DefaultValue(GoalTrackerType.STANDARD_GOAL_TRACKER)]
    public GoalTrackerType goal_tracker_type
    {
      get => __pbn__goal_tracker_type.GetValueOrDefault();
      
      set
      {
        var obj = this;
        if (__pbn__goal_tracker_type == value)
          return;
        __pbn__goal_tracker_type = new GoalTrackerType?(value);
        obj.OnPropertyChanged("goal_tracker_type");
      }
    }

    public bool ShouldSerializegoal_tracker_type() => __pbn__goal_tracker_type.HasValue;

    public void Resetgoal_tracker_type() => __pbn__goal_tracker_type = new GoalTrackerType?();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    private bool? __pbn__has_offered_goals;

    private ulong? __pbn__inherited_target_id;

    private SituationGoalData __pbn__main_goal;

    private GoalTrackerType? __pbn__goal_tracker_type;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The numeric values, 0 to 3, are what is written as varints, so renumbering a member changes
    /// the meaning of every stored tracker that used it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum GoalTrackerType
    {
      STANDARD_GOAL_TRACKER = 0,
      DYNAMIC_GOAL_TRACKER = 1,
      SIMPLE_GOAL_TRACKER = 2,
      ACTIVITY_GOAL_TRACKER = 3
    }
  }
}

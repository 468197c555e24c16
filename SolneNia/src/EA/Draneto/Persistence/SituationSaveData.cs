/*
 * Defines protobuf-net message classes for saving situation state: sim-to-job assignments, simple
 * seedling phase progress, opaque custom payloads for complex seedlings, and job and role-state
 * pairs. Each class derives from BRADATOProtoBuf, and its setters call OnPropertyChanged only when
 * the stored value actually changes. Required fields live in plain fields and are written even
 * when zero. Optional fields use nullable backing fields, where null means absent; protobuf-net
 * asks the ShouldSerialize methods whether to write them, and the Reset methods clear them back to
 * absent. Fields read from the wire that no member maps are kept in the extension object, so they
 * are written back out again.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591
#pragma warning disable 612, 1591, 3021, 8981
#nullable disable


namespace EA.Draneto.Persistence
{
  /// <summary>
  /// Ties a sim id to a job type id, with both required. The nine other members are optional and
  /// carry presence through their nullable fields.
  /// </summary>
  [ProtoContract]
  public class SituationAssignmentData : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject, so it stays null until protobuf-net has
    /// unknown fields to keep.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// A plain ulong with no presence tracking, because the field is required and is always treated
    /// as set.
    /// </summary>
    private ulong simId;
    private ulong jobTypeId;
    /// <summary>
    /// A null in any of these fields means absent on the wire. The matching getter turns null into
    /// 0 or false.
    /// </summary>
    private uint? __pbn__purpose;
    private ulong? __pbn__role_state_type_id;
    private uint? __pbn__spawning_option;
    private uint? __pbn__request_priority;
    private bool? __pbn__expectation_preference;
    private bool? __pbn__accept_alternate_sim;
    private uint? __pbn__common_blacklist_categories;
    private bool? __pbn__elevated_importance_override;
    private bool? __pbn__reservation;

    /// <summary>
    /// Explicit interface implementation that protobuf-net uses to store or read back unmapped
    /// fields. Passing false for createIfMissing avoids allocating when nothing was kept.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize writes the id as a fixed64 of 8 bytes instead of a varint. This suits large,
    /// hash-like ulong values, which would take up to 10 bytes as varints.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong sim_id
    {
      get => this.simId;
      set
      {
        // Casting both sides to long compares the same 64 bits, so equality is unchanged. An equal
        // value returns early without raising a notification.
        if ((long) this.simId == (long) value)
          return;
        this.simId = value;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    /// <summary>
    /// Uses the same fixed64, required encoding as sim_id under tag 2.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong job_type_id
    {
          get => this.jobTypeId;
      set
      {
        if ((long) this.jobTypeId == (long) value)
          return;
        this.jobTypeId = value;
        this.OnPropertyChanged("job_type_id");
      }
    }

    [ProtoMember(3)]
    public uint purpose
    {
      // An absent purpose reads as 0, so callers can't tell it from a stored 0 without
      // ShouldSerializepurpose.
      get => this.__pbn__purpose.GetValueOrDefault();
      set
      {
        // The setter compares the nullable field, so assigning 0 to an unset purpose stores it and
        // ShouldSerializepurpose returns true. The same holds for every optional field here.
        if ((int?) this.__pbn__purpose == (int) value)
          return;
        this.__pbn__purpose = new uint?(value);
        this.OnPropertyChanged("purpose");
      }
    }

    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by the property name. Renaming a
    /// property without renaming its pair silently loses the presence check.
    /// </summary>
    public bool ShouldSerializepurpose() => this.__pbn__purpose.HasValue;

    /// <summary>
    /// Clears the field to absent without calling OnPropertyChanged, so listeners are not told
    /// about a reset.
    /// </summary>
    public void Resetpurpose() => this.__pbn__purpose = new uint?();

    /// <summary>
    /// Optional, but uses fixed64 like the required ids, so when present it always takes 8 bytes.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong role_state_type_id
    {
          get => this.__pbn__role_state_type_id.GetValueOrDefault();
      set
      {
        // The lifted comparison of null with any value is false. The first assignment therefore
        // always stores, even when the value is 0.
        if ((long?) this.__pbn__role_state_type_id == (long) value)
          return;
        this.__pbn__role_state_type_id = new ulong?(value);
        this.OnPropertyChanged("role_state_type_id");
      }
    }

    public bool ShouldSerializerole_state_type_id() => this.__pbn__role_state_type_id.HasValue;

    public void Resetrole_state_type_id() => this.__pbn__role_state_type_id = new ulong?();

    [ProtoMember(5)]
    public uint spawning_option
    {
      get => this.__pbn__spawning_option.GetValueOrDefault();
      set
      {
        if ((int?) this.__pbn__spawning_option == (int) value)
          return;
        this.__pbn__spawning_option = new uint?(value);
        this.OnPropertyChanged("spawning_option");
      }
    }

    public bool ShouldSerializespawning_option() => this.__pbn__spawning_option.HasValue;

    public void Resetspawning_option() => this.__pbn__spawning_option = new uint?();

    [ProtoMember(6)]
    public uint request_priority
    {
      get => this.__pbn__request_priority.GetValueOrDefault();
      set
      {
        if ((int?) this.__pbn__request_priority == (int) value)
          return;
        this.__pbn__request_priority = new uint?(value);
        this.OnPropertyChanged("request_priority");
      }
    }

    public bool ShouldSerializerequest_priority() => this.__pbn__request_priority.HasValue;

    public void Resetrequest_priority() => this.__pbn__request_priority = new uint?();

    [ProtoMember(7)]
    public bool expectation_preference
    {
      get => this.__pbn__expectation_preference.GetValueOrDefault();
      set
      {
        if (this.__pbn__expectation_preference == value)
          return;
        this.__pbn__expectation_preference = new bool?(value);
        this.OnPropertyChanged("expectation_preference");
      }
    }

    public bool ShouldSerializeexpectation_preference() => this.__pbn__expectation_preference.HasValue;

    public void Resetexpectation_preference() => this.__pbn__expectation_preference = new bool?();

    [ProtoMember(8)]
    public bool accept_alternate_sim
    {
      get => this.__pbn__accept_alternate_sim.GetValueOrDefault();
      set
      {
        if (this.__pbn__accept_alternate_sim == value)
          return;
        this.__pbn__accept_alternate_sim = new bool?(value);
        this.OnPropertyChanged("accept_alternate_sim");
      }
    }

    public bool ShouldSerializeaccept_alternate_sim() => this.__pbn__accept_alternate_sim.HasValue;

    public void Resetaccept_alternate_sim() => this.__pbn__accept_alternate_sim = new bool?();

    /// <summary>
    /// Encoded as a varint uint. Its value is passed through unchanged here, and nothing in this
    /// class reads it as bits.
    /// </summary>
    [ProtoMember(9)]
    public uint common_blacklist_categories
    {
      get => this.__pbn__common_blacklist_categories.GetValueOrDefault();
      set
      {
        if ((int?) this.__pbn__common_blacklist_categories == (int) value)
          return;
        this.__pbn__common_blacklist_categories = new uint?(value);
        this.OnPropertyChanged("common_blacklist_categories");
      }
    }

    public bool ShouldSerializecommon_blacklist_categories() => this.__pbn__common_blacklist_categories.HasValue;

    public void Resetcommon_blacklist_categories() => this.__pbn__common_blacklist_categories = new uint?();

    [ProtoMember(10)]
    public bool elevated_importance_override
    {
      get => this.__pbn__elevated_importance_override.GetValueOrDefault();
      set
      {
        if (this.__pbn__elevated_importance_override == value)
          return;
        this.__pbn__elevated_importance_override = new bool?(value);
        this.OnPropertyChanged("elevated_importance_override");
      }
    }

    public bool ShouldSerializeelevated_importance_override() => this.__pbn__elevated_importance_override.HasValue;

    public void Resetelevated_importance_override() => this.__pbn__elevated_importance_override = new bool?();

    [ProtoMember(11)]
    public bool reservation
    {
      get => this.__pbn__reservation.GetValueOrDefault();
      set
      {
        if (this.__pbn__reservation == value)
          return;
        this.__pbn__reservation = new bool?(value);
        this.OnPropertyChanged("reservation");
      }
    }

    public bool ShouldSerializereservation() => this.__pbn__reservation.HasValue;

    /// <summary>
    /// After a reset, reservation reads false again, just as it does for an explicitly stored
    /// false.
    /// </summary>
    public void Resetreservation() => this.__pbn__reservation = new bool?();
  }


  /// <summary>
  /// Holds a phase index and the time left in that phase. Both are optional and default to 0 when
  /// absent.
  /// </summary>
  [ProtoContract]
  public class SituationSimpleSeedlingData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__phase_index;
    /// <summary>
    /// A float with the default format is written as a 32-bit protobuf float.
    /// </summary>
    private float? __pbn__remaining_phase_time;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint phase_index
    {
      get => this.__pbn__phase_index.GetValueOrDefault();
      set
      {
        if ((int?) this.__pbn__phase_index == (int) value)
          return;
        this.__pbn__phase_index = new uint?(value);
        // nameof yields "phase_index", the same string the other setters write out by hand.
        this.OnPropertyChanged(nameof (phase_index));
      }
    }

    public bool ShouldSerializephase_index() => this.__pbn__phase_index.HasValue;

    public void Resetphase_index() => this.__pbn__phase_index = new uint?();

    [ProtoMember(2)]
    public float remaining_phase_time
    {
      get => this.__pbn__remaining_phase_time.GetValueOrDefault();
      set
      {
        // Widening to double keeps the comparison exact. NaN never equals itself, so assigning NaN
        // always stores it and notifies. Assigning 0 to an unset field stores it.
        if ((double?) this.__pbn__remaining_phase_time == (double) value)
          return;
        this.__pbn__remaining_phase_time = new float?(value);
        this.OnPropertyChanged("remaining_phase_time");
      }
    }

    /// <summary>
    /// A stored NaN counts as present and is written, because only HasValue is checked.
    /// </summary>
    public bool ShouldSerializeremaining_phase_time() => this.__pbn__remaining_phase_time.HasValue;

    public void Resetremaining_phase_time() => this.__pbn__remaining_phase_time = new float?();
  }

  /// <summary>
  /// Carries two opaque byte payloads. This class never reads their contents, and presence is
  /// tracked through null instead of a nullable wrapper.
  /// </summary>
  [ProtoContract]
  public class SituationComplexSeedlingData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private byte[] __pbn__situation_custom_data;
    private byte[] __pbn__state_custom_data;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public byte[] situation_custom_data
    {
      get => this.__pbn__situation_custom_data;
      set
      {
        // object.Equals on arrays compares references. A new array with identical bytes counts as
        // a change and notifies, while the same instance, or null replacing null, returns early.
        // Editing the stored array in place never notifies.
        if (object.Equals((object) this.situation_custom_data, (object) value))
          return;
        // Keeps the caller's array reference rather than a copy, so later edits through that
        // reference change what gets serialized.
        this.__pbn__situation_custom_data = value;
        this.OnPropertyChanged(nameof (situation_custom_data));
      }
    }

    /// <summary>
    /// Presence here is just non-null, so an empty array is written.
    /// </summary>
    public bool ShouldSerializesituation_custom_data() => this.__pbn__situation_custom_data != null;

    /// <summary>
    /// Resetting to null makes ShouldSerializesituation_custom_data return false, so field 1 is
    /// left off the wire.
    /// </summary>
    public void Resetsituation_custom_data() => this.__pbn__situation_custom_data = (byte[]) null;

        [ProtoMember(2)]
    public byte[] state_custom_data
    {
      get => this.__pbn__state_custom_data;
      set
      {
        if (object.Equals((object) this.state_custom_data, (object) value))
          return;
        this.__pbn__state_custom_data = value;
        this.OnPropertyChanged(nameof (state_custom_data));
      }
    }

    /// <summary>
    /// Uses the same non-null presence rule as field 1, so an empty state_custom_data array is
    /// still written.
    /// </summary>
    public bool ShouldSerializestate_custom_data() => this.__pbn__state_custom_data != null;

    public void Resetstate_custom_data() => this.__pbn__state_custom_data = (byte[]) null;
    }

  /// <summary>
  /// Pairs a job type with a role state type, both required and written as fixed64. An optional
  /// emotional loot actions id may follow.
  /// </summary>
  [ProtoContract]
  public class SituationJobAndRoleState : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong jobTypeId;
    private ulong roleStateTypeId;
    private ulong? __pbn__emotional_loot_actions_type_id;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Uses the same tag-1 encoding as job_type_id in SituationAssignmentData, but this is a
    /// separate message with its own layout.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong job_type_id
    {
      get => this.jobTypeId;
      set
      {
        if ((long) this.jobTypeId == (long) value)
          return;
        this.jobTypeId = value;
        this.OnPropertyChanged("job_type_id");
      }
    }

    [ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong role_state_type_id
    {
      get => this.roleStateTypeId;
      set
      {
        if ((long) this.roleStateTypeId == (long) value)
          return;
        this.roleStateTypeId = value;
        this.OnPropertyChanged("role_state_type_id");
      }
    }

    /// <summary>
    /// A getter result of 0 can mean absent or a stored zero.
    /// ShouldSerializeemotional_loot_actions_type_id tells them apart.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong emotional_loot_actions_type_id
    {
      get => this.__pbn__emotional_loot_actions_type_id.GetValueOrDefault();
      set
      {
        // A null field never equals the cast value, so the first assignment always stores, and 0
        // then serializes as present.
        if ((long?) this.__pbn__emotional_loot_actions_type_id == (long) value)
          return;
        this.__pbn__emotional_loot_actions_type_id = new ulong?(value);
        this.OnPropertyChanged("emotional_loot_actions_type_id");
      }
    }

    public bool ShouldSerializeemotional_loot_actions_type_id() => this.__pbn__emotional_loot_actions_type_id.HasValue;

    /// <summary>
    /// Returns the field to absent, after which the getter reads 0 and field 3 is no longer
    /// written.
    /// </summary>
    public void Resetemotional_loot_actions_type_id() => this.__pbn__emotional_loot_actions_type_id = new ulong?();
  }
}

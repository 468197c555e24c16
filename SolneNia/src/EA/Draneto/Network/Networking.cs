/*
 * Defines protobuf-net message contracts for game network traffic: tutorial opening, clan
 * membership and clan state, phone badges, horse value, reincarnation count and pivotal moments.
 * Most optional scalars sit in nullable backing fields, so presence is tracked apart from value.
 * The getter maps null to a default, the setter stores any differing value and calls
 * OnPropertyChanged, ShouldSerializeX tells protobuf-net whether to write the field, and ResetX
 * returns it to absent. Required fields use plain backing fields with no presence tracking, and
 * repeated fields are get-only lists or settable arrays. Every class implements IExtensible, so
 * unrecognized wire fields have somewhere to live.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries an optional tutorial id and an optional source string; either may be absent on the
    /// wire.
    /// </summary>
    [ProtoContract]
    public class OpenTutorial : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true;
        /// protobuf-net keeps unknown fields read from the wire here.
        /// </summary>
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as a fixed 8-byte value rather than a varint, so an id with the
        /// top bit set takes 8 bytes instead of 10; changing the format breaks compatibility with
        /// peers reading this tag.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = false, Name = "tutorial_id")]
        public ulong tutorial_id
        {
            get
            {
                // Null maps to 0, so through the getter an absent id and an explicit 0 look the
                // same; use ShouldSerializetutorial_id to tell them apart.
                return __pbn__tutorial_id == null ? 0 : __pbn__tutorial_id.Value;
            }
            set
            {
                // The old value is read from the backing field, so an unset field compares as null;
                // assigning 0 to an unset field stores it, and ShouldSerialize turns true.
                var oldval = __pbn__tutorial_id;
                if (oldval != value)
                {
                    __pbn__tutorial_id = value;
                    // Fires only on a real change, so reassigning the current value is silent.
                    OnPropertyChanged(nameof(tutorial_id));
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this by the ShouldSerialize&lt;Name&gt; convention; it reports
        /// presence, not whether the value is nonzero, so an explicit 0 is still written.
        /// </summary>
        public bool ShouldSerializetutorial_id()
        {
            return __pbn__tutorial_id != null;
        }

        /// <summary>
        /// Clears to absent without calling OnPropertyChanged, so listeners do not see the getter's
        /// switch back to 0.
        /// </summary>
        public void Resettutorial_id()
        {
            __pbn__tutorial_id = null;
        }

        private ulong? __pbn__tutorial_id;

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = "source")]
        public string source
        {
            get
            {
                // A null backing field reads as "", so readers never get null; assigning null
                // later through the setter makes the field absent again and notifies.
                return __pbn__source ?? "";
            }
            set
            {
                // Ordinal comparison means a change of letter case alone counts as a change;
                // assigning "" to an unset field also counts, because null and "" differ, so ""
                // becomes present and is serialized.
                if (!string.Equals(__pbn__source, value, StringComparison.Ordinal))
                {
                    __pbn__source = value;
                    OnPropertyChanged(nameof(source));
                }
            }
        }

        public bool ShouldSerializesource()
        {
            return __pbn__source != null;
        }

        public void Resetsource()
        {
            __pbn__source = null;
        }

        private string __pbn__source;
    }


    /// <summary>
    /// Names a clan and whether a membership is being added or removed.
    /// </summary>
    [ProtoContract]
    public class ClanMembershipUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Default format makes this ulong a varint, unlike the fixed-size ids in the other
        /// messages, so the same kind of value is encoded differently here.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.Default, IsRequired = false, Name = "clan_id")]
        public ulong clan_id
        {
            get
            {
                return __pbn__clan_id == null ? 0 : __pbn__clan_id.Value;
            }
            set
            {
                var oldval = __pbn__clan_id;
                if (oldval != value)
                {
                    __pbn__clan_id = value;
                    OnPropertyChanged(nameof(clan_id));
                }
            }
        }

        public bool ShouldSerializeclan_id()
        {
            return __pbn__clan_id != null;
        }

        public void Resetclan_id()
        {
            __pbn__clan_id = null;
        }

        private ulong? __pbn__clan_id;


        /// <summary>
        /// The wire carries the numbers 0 and 1, so renumbering these members changes the meaning
        /// of messages already exchanged.
        /// </summary>
        [ProtoContract]
        public enum ClanMembershipUpdateType
        {
            [ProtoEnum(Name = "ADD")]
            ADD = 0,
            [ProtoEnum(Name = "REMOVE")]
            REMOVE = 1,
        }

        [DefaultValue(ClanMembershipUpdateType.ADD)]
        [ProtoMember(2, IsRequired = false, Name = "update_type")]
        public ClanMembershipUpdateType update_type
        {
            get
            {
                // An absent update type reads as ADD, the zero value, so an omitted field is
                // indistinguishable from an explicit add through the getter.
                return __pbn__update_type == null ? ClanMembershipUpdateType.ADD : __pbn__update_type.Value;
            }
            set
            {
                var oldval = __pbn__update_type;
                // Comparing the nullable field with a plain enum treats null as unequal to ADD, so
                // setting ADD on a fresh message stores it and marks it present.
                if (oldval != value)
                {
                    __pbn__update_type = value;
                    OnPropertyChanged(nameof(update_type));
                }
            }
        }

        public bool ShouldSerializeupdate_type()
        {
            return __pbn__update_type != null;
        }

        public void Resetupdate_type()
        {
            __pbn__update_type = null;
        }

        private ClanMembershipUpdateType? __pbn__update_type;
    }


    /// <summary>
    /// Declaration order differs from the tags: alliance state is field 2 and the leader list field
    /// 1; only the tag numbers matter on the wire.
    /// </summary>
    [ProtoContract]
    public class ClanUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoMember(2, DataFormat = DataFormat.Default, IsRequired = false, Name = "clan_alliance_state")]
        public uint clan_alliance_state
        {
            get
            {
                return __pbn__clan_alliance_state == null ? 0 : __pbn__clan_alliance_state.Value;
            }
            set
            {
                var oldval = __pbn__clan_alliance_state;
                if (oldval != value)
                {
                    __pbn__clan_alliance_state = value;
                    OnPropertyChanged(nameof(clan_alliance_state));
                }
            }
        }

        public bool ShouldSerializeclan_alliance_state()
        {
            return __pbn__clan_alliance_state != null;
        }

        public void Resetclan_alliance_state()
        {
            __pbn__clan_alliance_state = null;
        }

        private uint? __pbn__clan_alliance_state;

        /// <summary>
        /// The list is created once and never replaced; deserialization and callers add to it in
        /// place, and adding or clearing items raises no change notification. An empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "clan_leaders", DataFormat = DataFormat.Default)]
        public List<ClanLeaderData> clan_leaders { get; } = new List<ClanLeaderData>();
    }


    /// <summary>
    /// Both fields are required and use non-nullable backing fields, so there is no presence
    /// tracking, ShouldSerialize or Reset here; 0 and false are still written.
    /// </summary>
    [ProtoContract]
    public class TogglePhoneBadge : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        private ulong simId;

        /// <summary>
        /// Required, so the id is always serialized even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "sim_id")]
        public ulong sim_id
        {
            get { return this.simId; }
            set
            {
                if (this.simId != value)
                {
                    this.simId = value;
                    OnPropertyChanged(nameof(sim_id));
                }
            }
        }

        private bool hasNotification;

        /// <summary>
        /// Required, so false is written explicitly rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "has_notification")]
        public bool has_notification
        {
            get { return this.hasNotification; }
            set
            {
                if (this.hasNotification != value)
                {
                    this.hasNotification = value;
                    OnPropertyChanged(nameof(has_notification));
                }
            }
        }
    }

    /// <summary>
    /// Pairs a sim id with an optional float value.
    /// </summary>
    [ProtoContract]
    public class HorseValueUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// With no DataFormat the ulong is written as a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"sim_id")]
        public ulong sim_id
        {
            // `?? default` gives the same null-to-0 mapping as the explicit null checks in the
            // other messages.
            get { return __pbn__sim_id ?? default; }
            set
            {
                var oldval = __pbn__sim_id;
                if (oldval != value)
                {
                    __pbn__sim_id = value;
                    OnPropertyChanged(nameof(sim_id));
                }
            }
        }

        public bool ShouldSerializesim_id()
        {
            return __pbn__sim_id != null;
        }

        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        private ulong? __pbn__sim_id;

        /// <summary>
        /// A float is written as a fixed 32-bit value by default.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "value")]
        public float value
        {
            // A never-set value reads as 0 through the property; setting 0 on a fresh message still
            // stores it, raises a notification and it is serialized.
            get { return __pbn__value ?? default; }
            set
            {
                var oldval = this.__pbn__value;
                // Float comparison has edge cases: assigning NaN notifies every time because NaN
                // never equals itself, and switching between 0 and -0 raises nothing since they
                // compare equal.
                if (oldval != value)
                {
                    __pbn__value = value;
                    // Inside the setter `value` is the implicit parameter, but nameof still yields
                    // "value", which matches the property name.
                    OnPropertyChanged(nameof(value));
                }
            }
        }

        public bool ShouldSerializevalue()
        {
            return __pbn__value != null;
        }

        public void Resetvalue()
        {
            __pbn__value = null;
        }

        private float? __pbn__value;
    }

    /// <summary>
    /// Pairs a sim id with an optional reincarnation count; both follow the nullable-presence
    /// pattern.
    /// </summary>
    [ProtoContract]
    public class ReincarnationCountUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"sim_id")]
        public ulong sim_id
        {
            get { return __pbn__sim_id ?? default; }
            set
            {
                var oldval = __pbn__sim_id;
                if (oldval != value)
                {
                    __pbn__sim_id = value;
                    OnPropertyChanged(nameof(sim_id));
                }
            }
        }

        public bool ShouldSerializesim_id()
        {
            return __pbn__sim_id != null;
        }

        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        private ulong? __pbn__sim_id;

        /// <summary>
        /// With no Name given, protobuf-net uses the member name, so the field is named
        /// reincarnation_count like the others.
        /// </summary>
        [ProtoMember(2)]
        public uint reincarnation_count
        {
            get { return __pbn__reincarnation_count ?? default; }
            set
            {
                var oldval = __pbn__reincarnation_count;
                if (oldval != value)
                {
                    __pbn__reincarnation_count = value;
                    OnPropertyChanged(nameof(reincarnation_count));
                }
            }
        }

        public bool ShouldSerializereincarnation_count()
        {
            return __pbn__reincarnation_count != null;
        }

        public void Resetreincarnation_count()
        {
            __pbn__reincarnation_count = null;
        }

        private uint? __pbn__reincarnation_count;
    }

    /// <summary>
    /// Reports that a pivotal moment finished and whether it was rewarded.
    /// </summary>
    [ProtoContract]
    public class PivotalCompleted : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Fixed-size like PivotalMomentsItem.pivotal_moment_id, so an id taken from one message
        /// matches the encoding of the other.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = false, Name = "pivotal_moment_id")]
        public ulong pivotal_moment_id
        {
            get
            {
                return __pbn__pivotal_moment_id == null ? 0 : __pbn__pivotal_moment_id.Value;
            }
            set
            {
                var oldval = __pbn__pivotal_moment_id;
                if (oldval != value)
                {
                    __pbn__pivotal_moment_id = value;
                    OnPropertyChanged(nameof(pivotal_moment_id));
                }
            }
        }

        public bool ShouldSerializepivotal_moment_id()
        {
            return __pbn__pivotal_moment_id != null;
        }

        public void Resetpivotal_moment_id()
        {
            __pbn__pivotal_moment_id = null;
        }

        private ulong? __pbn__pivotal_moment_id;

        [ProtoMember(2, DataFormat = DataFormat.Default, IsRequired = false, Name = "rewarded")]
        public bool rewarded
        {
            get
            {
                // An unset flag reads as false; assigning false to a fresh message notifies and
                // marks the field present.
                return __pbn__rewarded == null ? false : __pbn__rewarded.Value;
            }
            set
            {
                var oldval = __pbn__rewarded;
                if (oldval != value)
                {
                    __pbn__rewarded = value;
                    OnPropertyChanged(nameof(rewarded));
                }
            }
        }

        public bool ShouldSerializerewarded()
        {
            return __pbn__rewarded != null;
        }

        public void Resetrewarded()
        {
            __pbn__rewarded = null;
        }

        private bool? __pbn__rewarded;
    }

    /// <summary>
    /// Describes one pivotal moment: a required id, prerequisite ids, and optional day trigger,
    /// disabled flag and activation trigger.
    /// </summary>
    [ProtoContract]
    public class PivotalMomentsItem : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Plain field with no presence flag; the id starts at 0 and is always written because it
        /// is required.
        /// </summary>
        private ulong pivotalMomentId;

        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true, Name = "pivotal_moment_id")]
        public ulong pivotal_moment_id
        {
            get { return this.pivotalMomentId; }
            set
            {
                if (this.pivotalMomentId != value)
                {
                    this.pivotalMomentId = value;
                    OnPropertyChanged(nameof(pivotal_moment_id));
                }
            }
        }

        /// <summary>
        /// Stays null until assigned, so readers must allow a null prerequisite array.
        /// </summary>
        private ulong[] prereqId;

        /// <summary>
        /// Each element is written as a fixed 8-byte value, matching the moment id encoding.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = false, Name = "prereq_id")]
        public ulong[] prereq_id
        {
            get { return this.prereqId; }
            set
            {
                // Arrays do not override Equals, so this is reference equality: assigning a new
                // array with the same contents notifies, while editing elements in place does not.
                if (!Equals(this.prereqId, value))
                {
                    this.prereqId = value;
                    OnPropertyChanged(nameof(prereq_id));
                }
            }
        }

        /// <summary>
        /// Here the nullable backing fields come before their properties, but they follow the same
        /// presence pattern as the other messages.
        /// </summary>
        private uint? __pbn__day_trigger;

        [ProtoMember(3, DataFormat = DataFormat.Default, IsRequired = false, Name = "day_trigger")]
        public uint day_trigger
        {
            get
            {
                return __pbn__day_trigger == null ? 0 : __pbn__day_trigger.Value;
            }
            set
            {
                var oldval = __pbn__day_trigger;
                if (oldval != value)
                {
                    __pbn__day_trigger = value;
                    OnPropertyChanged(nameof(day_trigger));
                }
            }
        }

        public bool ShouldSerializeday_trigger()
        {
            return __pbn__day_trigger != null;
        }

        public void Resetday_trigger()
        {
            __pbn__day_trigger = null;
        }

        private bool? __pbn__disabled;

        [ProtoMember(4, DataFormat = DataFormat.Default, IsRequired = false, Name = "disabled")]
        public bool disabled
        {
            get
            {
                // An absent flag reads as false, so a moment counts as enabled unless disabled is
                // sent.
                return __pbn__disabled == null ? false : __pbn__disabled.Value;
            }
            set
            {
                var oldval = __pbn__disabled;
                if (oldval != value)
                {
                    __pbn__disabled = value;
                    OnPropertyChanged(nameof(disabled));
                }
            }
        }

        public bool ShouldSerializedisabled()
        {
            return __pbn__disabled != null;
        }

        public void Resetdisabled()
        {
            __pbn__disabled = null;
        }

        private uint? __pbn__activation_trigger_id;

        [ProtoMember(5, DataFormat = DataFormat.Default, IsRequired = false, Name = "activation_trigger_id")]
        public uint activation_trigger_id
        {
            get
            {
                // Absent reads as 0, and setting 0 on a fresh item stores it and marks it present.
                return __pbn__activation_trigger_id == null ? 0 : __pbn__activation_trigger_id.Value;
            }
            set
            {
                var oldval = __pbn__activation_trigger_id;
                if (oldval != value)
                {
                    __pbn__activation_trigger_id = value;
                    OnPropertyChanged(nameof(activation_trigger_id));
                }
            }
        }

        public bool ShouldSerializeactivation_trigger_id()
        {
            return __pbn__activation_trigger_id != null;
        }

        public void Resetactivation_trigger_id()
        {
            __pbn__activation_trigger_id = null;
        }
    }

    /// <summary>
    /// Holds the ids of completed moments, the ids of rewarded moments and the full item
    /// definitions.
    /// </summary>
    [ProtoContract]
    public class PivotalMomentsList : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        private ulong[] completedIds;

        /// <summary>
        /// No DataFormat, so these ids are varints, while pivotal_moment_id elsewhere is
        /// fixed-size; the same id is encoded differently in this array.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "completed_ids")]
        public ulong[] completed_ids
        {
            get { return this.completedIds; }
            set
            {
                // Reference equality again: only assigning a different array instance notifies.
                if (!Equals(this.completedIds, value))
                {
                    this.completedIds = value;
                    OnPropertyChanged(nameof(completed_ids));
                }
            }
        }

        private ulong[] rewardedIds;

        [ProtoMember(2, IsRequired = false, Name = "rewarded_ids")]
        public ulong[] rewarded_ids
        {
            get { return this.rewardedIds; }
            set
            {
                if (!Equals(this.rewardedIds, value))
                {
                    this.rewardedIds = value;
                    OnPropertyChanged(nameof(rewarded_ids));
                }
            }
        }

        /// <summary>
        /// Get-only and created up front, so it is never null; deserialized items are appended to
        /// this list.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "items", DataFormat = DataFormat.Default)]
        public List<PivotalMomentsItem> items { get; } = new List<PivotalMomentsItem>();
    }
}

/*
 * Defines the protobuf-net message classes that carry saved situation state: AllSituationData is
 * the outer message, holding a list of SituationSeedData records, two optional situation ids and a
 * list of SituationBlacklistData entries, each of which holds SituationBlacklistTagData pairs.
 * Each optional scalar sits in a nullable backing field. Its getter returns a default while the
 * field is unset, its ShouldSerialize method tells protobuf-net whether to write it, and its Reset
 * method clears it. Each property setter returns early when the value is unchanged; otherwise it
 * stores the value and calls the inherited OnPropertyChanged with the wire name. Fields the
 * classes do not map are kept in per-instance extension data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using Network = EA.Draneto.Network;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One saved situation record. Fields 1 and 2 are required and always written; every other
    /// scalar is optional. Sub-messages and arrays are plain references, where null means absent.
    /// The ProtoMember numbers are the wire tags, so changing or reusing one makes previously
    /// written data decode into the wrong property.
    /// </summary>
    [ProtoContract()]
    public class SituationSeedData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Filled by protobuf-net through IExtensible with any fields whose tags this class does
        /// not declare, so they are written back out on the next save instead of being lost.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Required fields use plain non-nullable storage, because they are written whatever their
        /// value, even 0, and need no "unset" state.
        /// </summary>
        private ulong situationTypeId;
        private ulong situationId;
        /// <summary>
        /// A null here means "never set or reset". The public getter cannot tell that apart from a
        /// stored default, so use ShouldSerializeseed_purpose when the difference matters.
        /// </summary>
        private uint? __pbn__seed_purpose;
        private bool? __pbn__invite_only;
        private ulong? __pbn__host_sim_id;
        private bool? __pbn__user_facing;
        private float? __pbn__duration;
        private ulong? __pbn__zone_id;
        private ulong? __pbn__create_time;
        private float? __pbn__score;
        /// <summary>
        /// No ShouldSerialize method exists for the reference-typed members. protobuf-net leaves a
        /// null sub-message out of the output and writes any non-null one, even if it is empty.
        /// </summary>
        private SituationSimpleSeedlingData simpleData;
        private SituationComplexSeedlingData complexData;
        private ulong? __pbn__filter_requesting_sim_id;
        private SituationGoalTrackerData goalTrackerData;
        private ulong? __pbn__start_time;
        private ulong? __pbn__active_household_id;
        private bool? __pbn__scoring_enabled;
        private bool? __pbn__main_goal_visibility;
        private ulong? __pbn__linked_sim_id;
        private Network.IconInfo specialObjectIcon;
        private ulong[] situationActivityIds;
        private SituationSpecialObject specialObject;
        private ulong? __pbn__guest_attire_color;
        private ulong? __pbn__guest_attire_style;
        private bool? __pbn__spawn_sims_during_zone_spin_up;

        /// <summary>
        /// Hands protobuf-net the extension store, creating it on demand only when createIfMissing
        /// is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes this ulong as an 8-byte fixed64 instead of a varint. An id near the top
        /// of the range then takes 8 bytes instead of 10, while a small value such as 300 takes 8
        /// instead of 2.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong situation_type_id
        {
            get { return this.situationTypeId; }
            set
            {
                // The early return means assigning the current value raises no change
                // notification.
                if (this.situationTypeId == value)
                    return;
                this.situationTypeId = value;
                this.OnPropertyChanged("situation_type_id");
            }
        }

        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong situation_id
        {
            get { return this.situationId; }
            set
            {
                if (this.situationId == value)
                    return;
                this.situationId = value;
                this.OnPropertyChanged("situation_id");
            }
        }

        [ProtoMember(3)]
        public uint seed_purpose
        {
            get { return this.__pbn__seed_purpose.GetValueOrDefault(); }
            set
            {
                // The setter compares the backing field. Assigning the unset default (0 here) to an
                // unset field therefore stores it, so ShouldSerializeseed_purpose turns true and it
                // is written. Every nullable-backed setter in this file behaves this way.
                if (this.__pbn__seed_purpose == value)
                    return;
                this.__pbn__seed_purpose = new uint?(value);
                this.OnPropertyChanged("seed_purpose");
            }
        }

        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;name&gt; to decide whether to write the field. The
        /// field is written once any value has been stored, 0 included.
        /// </summary>
        public bool ShouldSerializeseed_purpose() => this.__pbn__seed_purpose.HasValue;

        /// <summary>
        /// Reset clears the backing field directly, so it raises no OnPropertyChanged even though
        /// the visible value may change. After this call the getter reads 0 again and the field is
        /// not written.
        /// </summary>
        public void Resetseed_purpose() => this.__pbn__seed_purpose = new uint?();

        [ProtoMember(4)]
        public bool invite_only
        {
            get { return this.__pbn__invite_only.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__invite_only == value)
                    return;
                this.__pbn__invite_only = new bool?(value);
                this.OnPropertyChanged("invite_only");
            }
        }

        public bool ShouldSerializeinvite_only() => this.__pbn__invite_only.HasValue;

        public void Resetinvite_only() => this.__pbn__invite_only = new bool?();

        /// <summary>
        /// Like the other sim, zone and household ids marked FixedSize, this is written as fixed64.
        /// Readers must use the same format for tag 5.
        /// </summary>
        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong host_sim_id
        {
            get { return this.__pbn__host_sim_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__host_sim_id == value)
                    return;
                this.__pbn__host_sim_id = new ulong?(value);
                this.OnPropertyChanged("host_sim_id");
            }
        }

        public bool ShouldSerializehost_sim_id() => this.__pbn__host_sim_id.HasValue;

        public void Resethost_sim_id() => this.__pbn__host_sim_id = new ulong?();

        /// <summary>
        /// Get-only and created up front, so the list is never null. protobuf-net appends decoded
        /// items to it. Adding or removing items raises no change notification, and an empty list
        /// writes nothing.
        /// </summary>
        [ProtoMember(6)]
        public List<SituationAssignmentData> assignments { get; } = new List<SituationAssignmentData>();

        [ProtoMember(7)]
        public bool user_facing
        {
            get { return this.__pbn__user_facing.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__user_facing == value)
                    return;
                this.__pbn__user_facing = new bool?(value);
                this.OnPropertyChanged("user_facing");
            }
        }

        public bool ShouldSerializeuser_facing() => this.__pbn__user_facing.HasValue;

        public void Resetuser_facing() => this.__pbn__user_facing = new bool?();

        [ProtoMember(8)]
        public float duration
        {
            get { return this.__pbn__duration.GetValueOrDefault(); }
            set
            {
                // Float comparison follows IEEE rules: NaN never equals itself, so assigning NaN
                // again is always treated as a change. It is stored and notified each time, and
                // the same holds for score.
                if (this.__pbn__duration == value)
                    return;
                this.__pbn__duration = new float?(value);
                this.OnPropertyChanged("duration");
            }
        }

        public bool ShouldSerializeduration() => this.__pbn__duration.HasValue;

        public void Resetduration() => this.__pbn__duration = new float?();

        [ProtoMember(9, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return this.__pbn__zone_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__zone_id == value)
                    return;
                this.__pbn__zone_id = new ulong?(value);
                this.OnPropertyChanged("zone_id");
            }
        }

        public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

        public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

        [ProtoMember(10)]
        public List<SituationJobAndRoleState> jobs_and_role_states { get; } =
            new List<SituationJobAndRoleState>();

        /// <summary>
        /// No DataFormat is given here, so create_time, start_time and the attire values are
        /// varints, unlike the FixedSize ids. A time of 1000 takes 2 bytes.
        /// </summary>
        [ProtoMember(11)]
        public ulong create_time
        {
            get { return this.__pbn__create_time.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__create_time == value)
                    return;
                this.__pbn__create_time = new ulong?(value);
                this.OnPropertyChanged("create_time");
            }
        }

        public bool ShouldSerializecreate_time() => this.__pbn__create_time.HasValue;

        public void Resetcreate_time() => this.__pbn__create_time = new ulong?();

        [ProtoMember(12)]
        public float score
        {
            get { return this.__pbn__score.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__score == value)
                    return;
                this.__pbn__score = new float?(value);
                this.OnPropertyChanged("score");
            }
        }

        public bool ShouldSerializescore() => this.__pbn__score.HasValue;

        public void Resetscore() => this.__pbn__score = new float?();

        [ProtoMember(13)]
        public SituationSimpleSeedlingData simple_data
        {
            get { return this.simpleData; }
            set
            {
                // object.Equals is true when both are null and false when only one is. Otherwise
                // it defers to the sub-message's own Equals, so whether an equal copy counts as
                // unchanged depends on that type.
                if (object.Equals(this.simpleData, value))
                    return;
                this.simpleData = value;
                this.OnPropertyChanged("simple_data");
            }
        }

        [ProtoMember(14)]
        public SituationComplexSeedlingData complex_data
        {
            get { return this.complexData; }
            set
            {
                if (object.Equals(this.complexData, value))
                    return;
                this.complexData = value;
                this.OnPropertyChanged("complex_data");
            }
        }

        [ProtoMember(15, DataFormat = DataFormat.FixedSize)]
        public ulong filter_requesting_sim_id
        {
            get { return this.__pbn__filter_requesting_sim_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__filter_requesting_sim_id == value)
                    return;
                this.__pbn__filter_requesting_sim_id = new ulong?(value);
                this.OnPropertyChanged("filter_requesting_sim_id");
            }
        }

        public bool ShouldSerializefilter_requesting_sim_id() => this.__pbn__filter_requesting_sim_id.HasValue;

        public void Resetfilter_requesting_sim_id() => this.__pbn__filter_requesting_sim_id = new ulong?();

        [ProtoMember(16)]
        public SituationGoalTrackerData goal_tracker_data
        {
            get { return this.goalTrackerData; }
            set
            {
                if (object.Equals(this.goalTrackerData, value))
                    return;
                this.goalTrackerData = value;
                this.OnPropertyChanged("goal_tracker_data");
            }
        }

        [ProtoMember(17)]
        public ulong start_time
        {
            get { return this.__pbn__start_time.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__start_time == value)
                    return;
                this.__pbn__start_time = new ulong?(value);
                this.OnPropertyChanged("start_time");
            }
        }

        public bool ShouldSerializestart_time() => this.__pbn__start_time.HasValue;

        public void Resetstart_time() => this.__pbn__start_time = new ulong?();

        [ProtoMember(18, DataFormat = DataFormat.FixedSize)]
        public ulong active_household_id
        {
            get { return this.__pbn__active_household_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__active_household_id == value)
                    return;
                this.__pbn__active_household_id = new ulong?(value);
                this.OnPropertyChanged("active_household_id");
            }
        }

        public bool ShouldSerializeactive_household_id() => this.__pbn__active_household_id.HasValue;

        public void Resetactive_household_id() => this.__pbn__active_household_id = new ulong?();

        [ProtoMember(19)]
        public bool scoring_enabled
        {
            get { return this.__pbn__scoring_enabled.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__scoring_enabled == value)
                    return;
                this.__pbn__scoring_enabled = new bool?(value);
                this.OnPropertyChanged("scoring_enabled");
            }
        }

        public bool ShouldSerializescoring_enabled() => this.__pbn__scoring_enabled.HasValue;

        public void Resetscoring_enabled() => this.__pbn__scoring_enabled = new bool?();

        [ProtoMember(20)]
        [DefaultValue(true)]
        public bool main_goal_visibility
        {
            // Unset reads true, matching the DefaultValue(true) marker. So a record written
            // without tag 20 loads as visible.
            get { return this.__pbn__main_goal_visibility ?? true; }
            set
            {
                // The unset getter reads true, but assigning true to an unset field stores it, so
                // the field is written on save.
                if (this.__pbn__main_goal_visibility == value)
                    return;
                this.__pbn__main_goal_visibility = new bool?(value);
                this.OnPropertyChanged("main_goal_visibility");
            }
        }

        public bool ShouldSerializemain_goal_visibility() => this.__pbn__main_goal_visibility.HasValue;

        /// <summary>
        /// Clearing brings the getter back to true rather than false. For example, a stored false
        /// reads true after this call and is no longer written.
        /// </summary>
        public void Resetmain_goal_visibility() => this.__pbn__main_goal_visibility = new bool?();

        [ProtoMember(21, DataFormat = DataFormat.FixedSize)]
        public ulong linked_sim_id
        {
            get { return this.__pbn__linked_sim_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__linked_sim_id == value)
                    return;
                this.__pbn__linked_sim_id = new ulong?(value);
                this.OnPropertyChanged("linked_sim_id");
            }
        }

        public bool ShouldSerializelinked_sim_id() => this.__pbn__linked_sim_id.HasValue;

        public void Resetlinked_sim_id() => this.__pbn__linked_sim_id = new ulong?();

        [ProtoMember(22)]
        public Network.IconInfo special_object_icon
        {
            get { return this.specialObjectIcon; }
            set
            {
                if (object.Equals(this.specialObjectIcon, value))
                    return;
                this.specialObjectIcon = value;
                this.OnPropertyChanged("special_object_icon");
            }
        }

        /// <summary>
        /// FixedSize also applies to each element of the repeated field, so each activity id is
        /// written as its own fixed64 value.
        /// </summary>
        [ProtoMember(23, DataFormat = DataFormat.FixedSize)]
        public ulong[] situation_activity_ids
        {
            get { return this.situationActivityIds; }
            set
            {
                // Arrays do not override Equals, so this compares references. Assigning a new
                // array with the same contents counts as a change. Editing the current array's
                // elements in place raises no notification.
                if (object.Equals(this.situationActivityIds, value))
                    return;
                this.situationActivityIds = value;
                this.OnPropertyChanged("situation_activity_ids");
            }
        }

        [ProtoMember(24)]
        public SituationSpecialObject special_object
        {
            get { return this.specialObject; }
            set
            {
                if (object.Equals(this.specialObject, value))
                    return;
                this.specialObject = value;
                this.OnPropertyChanged("special_object");
            }
        }

        [ProtoMember(25)]
        public ulong guest_attire_color
        {
            get { return this.__pbn__guest_attire_color.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__guest_attire_color == value)
                    return;
                this.__pbn__guest_attire_color = new ulong?(value);
                this.OnPropertyChanged("guest_attire_color");
            }
        }

        public bool ShouldSerializeguest_attire_color() => this.__pbn__guest_attire_color.HasValue;

        public void Resetguest_attire_color() => this.__pbn__guest_attire_color = new ulong?();

        [ProtoMember(26)]
        public ulong guest_attire_style
        {
            get { return this.__pbn__guest_attire_style.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__guest_attire_style == value)
                    return;
                this.__pbn__guest_attire_style = new ulong?(value);
                this.OnPropertyChanged("guest_attire_style");
            }
        }

        public bool ShouldSerializeguest_attire_style() => this.__pbn__guest_attire_style.HasValue;

        public void Resetguest_attire_style() => this.__pbn__guest_attire_style = new ulong?();

        /// <summary>
        /// DefaultValue(false) agrees with what GetValueOrDefault returns while the field is unset.
        /// Writing is still governed by ShouldSerialize, so an explicitly stored false is written.
        /// </summary>
        [ProtoMember(27)]
        [DefaultValue(false)]
        public bool spawn_sims_during_zone_spin_up
        {
            get { return this.__pbn__spawn_sims_during_zone_spin_up.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__spawn_sims_during_zone_spin_up == value)
                    return;
                this.__pbn__spawn_sims_during_zone_spin_up = new bool?(value);
                this.OnPropertyChanged("spawn_sims_during_zone_spin_up");
            }
        }

        public bool ShouldSerializespawn_sims_during_zone_spin_up() =>
            this.__pbn__spawn_sims_during_zone_spin_up.HasValue;

        public void Resetspawn_sims_during_zone_spin_up() => this.__pbn__spawn_sims_during_zone_spin_up = new bool?();
    }

    /// <summary>
    /// One blacklist entry pairing a tag value with a time. Both fields are required, so both are
    /// always written, including when they are 0.
    /// </summary>
    [ProtoContract()]
    public class SituationBlacklistTagData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong tagValue;
        private ulong timeValue;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike sim_id in SituationBlacklistData, tag and time carry no FixedSize option and are
        /// written as varints.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong tag
        {
            get { return this.tagValue; }
            set
            {
                if (this.tagValue == value)
                    return;
                this.tagValue = value;
                this.OnPropertyChanged("tag");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong time
        {
            get { return this.timeValue; }
            set
            {
                if (this.timeValue == value)
                    return;
                this.timeValue = value;
                this.OnPropertyChanged("time");
            }
        }
    }

    /// <summary>
    /// Groups the blacklist tag entries recorded for one sim, identified by the required fixed64
    /// sim_id.
    /// </summary>
    [ProtoContract()]
    public class SituationBlacklistData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong simId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
        public ulong sim_id
        {
            get { return this.simId; }
            set
            {
                if (this.simId == value)
                    return;
                this.simId = value;
                this.OnPropertyChanged("sim_id");
            }
        }

        /// <summary>
        /// Each SituationBlacklistTagData here is an independent entry. Nothing in this class
        /// merges or deduplicates entries with the same tag.
        /// </summary>
        [ProtoMember(2)]
        public List<SituationBlacklistTagData> tag_data { get; } = new List<SituationBlacklistTagData>();
    }

    /// <summary>
    /// Outermost message collecting every seed record, the optional leave situation ids and the
    /// per-sim blacklist data.
    /// </summary>
    [ProtoContract()]
    public class AllSituationData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__leave_situation_id;
        private ulong? __pbn__leave_now_situation_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Seeds keep their wire order. protobuf-net appends each decoded seed to this pre-created
        /// list.
        /// </summary>
        [ProtoMember(1)]
        public List<SituationSeedData> seeds { get; } = new List<SituationSeedData>();

        /// <summary>
        /// Optional and fixed64. While unset it reads 0 and is not written, so check
        /// ShouldSerializeleave_situation_id to tell an unset value from a stored id of 0.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong leave_situation_id
        {
            get { return this.__pbn__leave_situation_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__leave_situation_id == value)
                    return;
                this.__pbn__leave_situation_id = new ulong?(value);
                this.OnPropertyChanged("leave_situation_id");
            }
        }

        public bool ShouldSerializeleave_situation_id() => this.__pbn__leave_situation_id.HasValue;

        public void Resetleave_situation_id() => this.__pbn__leave_situation_id = new ulong?();

        /// <summary>
        /// Follows the same unset, read-as-0 and reset rules as leave_situation_id, using tag 3.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong leave_now_situation_id
        {
            get { return this.__pbn__leave_now_situation_id.GetValueOrDefault(); }
            set
            {
                if (this.__pbn__leave_now_situation_id == value)
                    return;
                this.__pbn__leave_now_situation_id = new ulong?(value);
                this.OnPropertyChanged("leave_now_situation_id");
            }
        }

        public bool ShouldSerializeleave_now_situation_id() => this.__pbn__leave_now_situation_id.HasValue;

        public void Resetleave_now_situation_id() => this.__pbn__leave_now_situation_id = new ulong?();

        /// <summary>
        /// Pre-created like the seeds list, so it is empty rather than null when no blacklist data
        /// has been loaded or added.
        /// </summary>
        [ProtoMember(4)]
        public List<SituationBlacklistData> blacklist_data { get; } = new List<SituationBlacklistData>();
    }
}

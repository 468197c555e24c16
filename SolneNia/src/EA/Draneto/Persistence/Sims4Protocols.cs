/*
 * Defines data records that protobuf-net reads and writes as protocol buffers, for one character's
 * saved gameplay state rooted at GameplaySimData. That root holds some of the smaller records
 * defined here (the stamp, whim tracker, away-action tracker and favorites) by reference, next to
 * nested types declared elsewhere. Every class derives from BRADATOProtoBuf and implements
 * IExtensible. Each property setter compares against its backing field, returns early on an equal
 * value, and otherwise stores the value and calls OnPropertyChanged with the property's name.
 * protobuf-net matches a member by the tag number in its ProtoMember attribute, not by where it is
 * declared or what it is named.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE0079, IDE1006
#region Designer generated code

using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System;
using System.ComponentModel;
using System.Numerics;
using System.Collections.Generic;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Three optional 64-bit stamps, all in fixed 8-byte form. Each one reads as 0 while unset and
    /// is left out of the output until it is given a value.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ZoneTimeStamp : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null and holds fields read from input whose tags this class does not declare, so
        /// writing the object again can carry them along instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Passes the field by ref so the protobuf-net helper can create the store on first need
        /// and keep it here; with createIfMissing false it can hand back null while nothing unknown
        /// has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null here is the unset state. It is distinct from a stored 0, which the getter cannot
        /// show and ShouldSerializegame_time_expire can.
        /// </summary>
        private UInt64? _game_time_expire;
        /// <summary>
        /// FixedSize writes the value as eight raw bytes whatever its size. For example, 300 takes
        /// 8 bytes here but would take 2 as a varint, while a value at or above 2^56 takes 8 here
        /// against 9 or 10 as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 game_time_expire
        {
            // Reading never returns null. An unset stamp and a stamp set to 0 both read as 0, so a
            // caller that must tell them apart has to ask ShouldSerializegame_time_expire.
            get => this._game_time_expire ?? default(UInt64);
            set
            {
                var _this = this;
                // Compares the backing field, so on a fresh object assigning 0 stores it:
                // ShouldSerializegame_time_expire turns true, 0 is written and a change is raised.
                // Every nullable scalar in these records behaves this way.
                if (this._game_time_expire == value) return;
                this._game_time_expire = value;
                _this.OnPropertyChanged(nameof(game_time_expire));
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize-plus-member-name form and writes
        /// tag 1 only while it returns true.
        /// </summary>
        public bool ShouldSerializegame_time_expire() => this._game_time_expire != null;
        /// <summary>
        /// Puts the field back to unset, so it is left out of output again. Unlike the setter, it
        /// does not call OnPropertyChanged.
        /// </summary>
        public void Resetgame_time_expire() => this._game_time_expire = null;

        private UInt64? _time_sim_info_was_saved;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 time_sim_info_was_saved
        {
            get => this._time_sim_info_was_saved ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._time_sim_info_was_saved == value) return;
                this._time_sim_info_was_saved = value;
                _this.OnPropertyChanged(nameof(time_sim_info_was_saved));
            }
        }
        public bool ShouldSerializetime_sim_info_was_saved() => this._time_sim_info_was_saved != null;
        public void Resettime_sim_info_was_saved() => this._time_sim_info_was_saved = null;

        private UInt64? _time_sim_was_saved;
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 time_sim_was_saved
        {
            get => this._time_sim_was_saved ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._time_sim_was_saved == value) return;
                this._time_sim_was_saved = value;
                _this.OnPropertyChanged(nameof(time_sim_was_saved));
            }
        }
        public bool ShouldSerializetime_sim_was_saved() => this._time_sim_was_saved != null;
        public void Resettime_sim_was_saved() => this._time_sim_was_saved = null;

    }
    /// <summary>
    /// Holds a character's whim state: two lists of WhimData in place, plus two arrays of GUIDs
    /// that are replaced as whole arrays.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class WhimsetTrackerData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null until assigned, and a null array writes no entries.
        /// </summary>
        private UInt64[] _active_whimset_guids;
        /// <summary>
        /// Has no DataFormat and is not packed, so each element goes out as its own tag-6 entry
        /// holding a varint. It is declared before tags 4 and 5 but is still identified by 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public UInt64[] active_whimset_guids
        {
            get => this._active_whimset_guids;
            set
            {
                var _this = this;
                // For arrays, object.Equals compares references. Assigning a new array with the
                // same contents still stores it and calls OnPropertyChanged, while changing
                // elements of the current array in place calls nothing.
                if (Equals(this._active_whimset_guids, value)) return;
                this._active_whimset_guids = value;
                _this.OnPropertyChanged(nameof(active_whimset_guids));
            }
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null and can only be changed
        /// through List methods. When reading, protobuf-net adds parsed WhimData items to this
        /// existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<WhimData> active_whims { get; } = new global::System.Collections.Generic.List<WhimData>();

        /// <summary>
        /// A second list of the same element type under tag 5. Nothing in this class moves items
        /// from active_whims into it; callers do that themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<WhimData> recently_completed_whims { get; } = new global::System.Collections.Generic.List<WhimData>();

        /// <summary>
        /// Tag 7. It is handled like active_whimset_guids: unpacked varint entries, null meaning
        /// nothing written, and a change is recognised only when the array reference differs.
        /// </summary>
        private UInt64[] _initial_whimset_history_guids;
        [global::ProtoBuf.ProtoMember(7)]
        public UInt64[] initial_whimset_history_guids
        {
            get => this._initial_whimset_history_guids;
            set
            {
                var _this = this;
                if (Equals(this._initial_whimset_history_guids, value)) return;
                this._initial_whimset_history_guids = value;
                _this.OnPropertyChanged(nameof(initial_whimset_history_guids));
            }
        }

        /// <summary>
        /// One whim entry nested in WhimsetTrackerData. Some of its members are optional nullables
        /// and others are plain members marked required.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class WhimData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private UInt64? _duration;
            /// <summary>
            /// duration, index and whim_guid use the nullable pattern, so they are written only
            /// once set. whimset_guid and goal_data below are marked required instead.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)]
            public UInt64 duration
            {
                get => this._duration ?? default(UInt64);
                set
                {
                    var _this = this;
                    if (this._duration == value) return;
                    this._duration = value;
                    _this.OnPropertyChanged(nameof(duration));
                }
            }
            public bool ShouldSerializeduration() => this._duration != null;
            public void Resetduration() => this._duration = null;

            /// <summary>
            /// UInt32 with no DataFormat, so it goes out as a varint: an index of 5 takes 1 byte
            /// and 200 takes 2.
            /// </summary>
            private UInt32? _index;
            [global::ProtoBuf.ProtoMember(4)]
            public UInt32 index
            {
                get => this._index ?? default(UInt32);
                set
                {
                    var _this = this;
                    if (this._index == value) return;
                    this._index = value;
                    _this.OnPropertyChanged(nameof(index));
                }
            }
            public bool ShouldSerializeindex() => this._index != null;
            public void Resetindex() => this._index = null;

            /// <summary>
            /// Unlike the FixedSize ids elsewhere, this GUID is a varint. Small values are short,
            /// but a full-width 64-bit GUID can take 10 bytes.
            /// </summary>
            private UInt64? _whim_guid;
            [global::ProtoBuf.ProtoMember(5)]
            public UInt64 whim_guid
            {
                get => this._whim_guid ?? default(UInt64);
                set
                {
                    var _this = this;
                    if (this._whim_guid == value) return;
                    this._whim_guid = value;
                    _this.OnPropertyChanged(nameof(whim_guid));
                }
            }
            public bool ShouldSerializewhim_guid() => this._whim_guid != null;
            public void Resetwhim_guid() => this._whim_guid = null;

            /// <summary>
            /// A nested message that is written only when non-null. The static Equals returns true
            /// for the same reference, false when exactly one side is null, and otherwise defers to
            /// Commodity's own Equals.
            /// </summary>
            private Commodity _commodity;
            [global::ProtoBuf.ProtoMember(6)]
            public Commodity commodity
            {
                get => this._commodity;
                set
                {
                    var _this = this;
                    if (Equals(this._commodity, value)) return;
                    this._commodity = value;
                    _this.OnPropertyChanged(nameof(commodity));
                }
            }

            /// <summary>
            /// Reference-typed and starts null, although its tag is marked required.
            /// </summary>
            private SituationGoalData _goal_data;
            /// <summary>
            /// IsRequired makes protobuf-net treat tag 2 as always present rather than optional.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public SituationGoalData goal_data
            {
                get => this._goal_data;
                set
                {
                    var _this = this;
                    if (Equals(this._goal_data, value)) return;
                    this._goal_data = value;
                    _this.OnPropertyChanged(nameof(goal_data));
                }
            }

            /// <summary>
            /// A plain UInt64 rather than a nullable, so it has no unset state and no
            /// ShouldSerialize or Reset method. A fresh WhimData holds 0.
            /// </summary>
            private UInt64 _whimset_guid;
            /// <summary>
            /// With IsRequired, tag 1 is written even when the value is 0, so a new WhimData still
            /// emits whimset_guid as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public UInt64 whimset_guid
            {
                get => this._whimset_guid;
                set
                {
                    var _this = this;
                    // Both values are boxed and compared as UInt64 values, which gives the same
                    // result as ==. Setting 0 on a fresh object therefore returns early without
                    // calling OnPropertyChanged.
                    if (Equals(this._whimset_guid, value)) return;
                    this._whimset_guid = value;
                    _this.OnPropertyChanged(nameof(whimset_guid));
                }
            }
        }
    }

    /// <summary>
    /// Two optional 64-bit ids, both in fixed 8-byte form, that protobuf-net leaves out until they
    /// are assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AwayActionData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means unset. The getter shows 0 for that case, the same as for a stored 0.
        /// </summary>
        private UInt64? _away_action_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 away_action_id
        {
            get => this._away_action_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._away_action_id == value) return;
                this._away_action_id = value;
                _this.OnPropertyChanged(nameof(away_action_id));
            }
        }
        public bool ShouldSerializeaway_action_id() => this._away_action_id != null;
        public void Resetaway_action_id() => this._away_action_id = null;

        /// <summary>
        /// Tag 2 follows the same fixed-size, nullable pattern as away_action_id, so assigning 0
        /// still makes it present.
        /// </summary>
        private UInt64? _target_sim_id;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 target_sim_id
        {
            get => this._target_sim_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._target_sim_id == value) return;
                this._target_sim_id = value;
                _this.OnPropertyChanged(nameof(target_sim_id));
            }
        }
        public bool ShouldSerializetarget_sim_id() => this._target_sim_id != null;
        public void Resettarget_sim_id() => this._target_sim_id = null;

    }
    /// <summary>
    /// A wrapper whose only content is one optional AwayActionData under tag 1. When away_action is
    /// null the wrapper is written with no fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AwayActionTrackerData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Starts null. Changes to the referenced AwayActionData's own properties do not go through
        /// this setter.
        /// </summary>
        private AwayActionData _away_action;
        [global::ProtoBuf.ProtoMember(1)]
        public AwayActionData away_action
        {
            get => this._away_action;
            set
            {
                var _this = this;
                if (Equals(this._away_action, value)) return;
                this._away_action = value;
                _this.OnPropertyChanged(nameof(away_action));
            }
        }
    }
    /// <summary>
    /// Holds a single array of 64-bit recipe ids under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SimFavoriteData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private UInt64[] _recipe_ids;
        /// <summary>
        /// FixedSize applies to each element of the unpacked array, so every id is a 1-byte key
        /// plus 8 bytes. Three ids therefore take 27 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64[] recipe_ids
        {
            get => this._recipe_ids;
            set
            {
                var _this = this;
                // Reference comparison as for the other arrays: editing an element in place is not
                // seen by this setter.
                if (Equals(this._recipe_ids, value)) return;
                this._recipe_ids = value;
                _this.OnPropertyChanged(nameof(recipe_ids));
            }
        }
    }
    /// <summary>
    /// Root of a character's saved gameplay state. Nested messages and arrays change by reference,
    /// lists change in place without notification, and nullable scalars follow the absent-or-set
    /// pattern, where assigning any value, the default included, makes an unset field present.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameplaySimData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds unknown tags, as in the other records. This lets data written with tags this class
        /// does not declare survive a read and a later write.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Tag 1 holds a nested WorldLocation, written only when non-null.
        /// </summary>
        private WorldLocation _location;
        [global::ProtoBuf.ProtoMember(1)]
        public WorldLocation location
        {
            get => this._location;
            set
            {
                var _this = this;
                if (Equals(this._location, value)) return;
                this._location = value;
                _this.OnPropertyChanged(nameof(location));
            }
        }

        /// <summary>
        /// Unlike the id fields further down, this has no FixedSize, so it is a varint: a value of
        /// 1000 takes 2 bytes.
        /// </summary>
        private UInt64? _inventory_value;
        [global::ProtoBuf.ProtoMember(2)]
        public UInt64 inventory_value
        {
            get => this._inventory_value ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._inventory_value == value) return;
                this._inventory_value = value;
                _this.OnPropertyChanged(nameof(inventory_value));
            }
        }
        public bool ShouldSerializeinventory_value() => this._inventory_value != null;
        public void Resetinventory_value() => this._inventory_value = null;

        /// <summary>
        /// Tag 4 holds the ZoneTimeStamp declared above. When this is null, none of its three
        /// stamps are written. When it is set, each stamp inside still follows its own
        /// absent-or-set rule.
        /// </summary>
        private ZoneTimeStamp _zone_time_stamp;
        [global::ProtoBuf.ProtoMember(4)]
        public ZoneTimeStamp zone_time_stamp
        {
            get => this._zone_time_stamp;
            set
            {
                var _this = this;
                if (Equals(this._zone_time_stamp, value)) return;
                this._zone_time_stamp = value;
                _this.OnPropertyChanged(nameof(zone_time_stamp));
            }
        }

        /// <summary>
        /// Varint UInt64 under tag 5. It is not tied by any code here to the other time fields.
        /// </summary>
        private UInt64? _additional_bonus_days;
        [global::ProtoBuf.ProtoMember(5)]
        public UInt64 additional_bonus_days
        {
            get => this._additional_bonus_days ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._additional_bonus_days == value) return;
                this._additional_bonus_days = value;
                _this.OnPropertyChanged(nameof(additional_bonus_days));
            }
        }
        public bool ShouldSerializeadditional_bonus_days() => this._additional_bonus_days != null;
        public void Resetadditional_bonus_days() => this._additional_bonus_days = null;

        /// <summary>
        /// A nested SuperInteractionSaveState under tag 6. Its content is defined elsewhere.
        /// </summary>
        private SuperInteractionSaveState _interaction_state;
        [global::ProtoBuf.ProtoMember(6)]
        public SuperInteractionSaveState interaction_state
        {
            get => this._interaction_state;
            set
            {
                var _this = this;
                if (Equals(this._interaction_state, value)) return;
                this._interaction_state = value;
                _this.OnPropertyChanged(nameof(interaction_state));
            }
        }

        /// <summary>
        /// UInt32 varint that reads 0 while unset. This is a separate value from the bucks_data
        /// list under tag 22.
        /// </summary>
        private UInt32? _whim_bucks;
        [global::ProtoBuf.ProtoMember(7)]
        public UInt32 whim_bucks
        {
            get => this._whim_bucks ?? default(UInt32);
            set
            {
                var _this = this;
                if (this._whim_bucks == value) return;
                this._whim_bucks = value;
                _this.OnPropertyChanged(nameof(whim_bucks));
            }
        }
        public bool ShouldSerializewhim_bucks() => this._whim_bucks != null;
        public void Resetwhim_bucks() => this._whim_bucks = null;

        /// <summary>
        /// Fixed 8-byte id under tag 8, handled apart from spawn_point_option and spawner_tags. No
        /// code here requires the three to be set together.
        /// </summary>
        private UInt64? _spawn_point_id;
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 spawn_point_id
        {
            get => this._spawn_point_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._spawn_point_id == value) return;
                this._spawn_point_id = value;
                _this.OnPropertyChanged(nameof(spawn_point_id));
            }
        }
        public bool ShouldSerializespawn_point_id() => this._spawn_point_id != null;
        public void Resetspawn_point_id() => this._spawn_point_id = null;

        /// <summary>
        /// UInt32 array under tag 9 with each tag as its own varint entry. Elements such as 5 and
        /// 70000 take 1 and 3 bytes of value.
        /// </summary>
        private UInt32[] _spawner_tags;
        [global::ProtoBuf.ProtoMember(9)]
        public UInt32[] spawner_tags
        {
            get => this._spawner_tags;
            set
            {
                var _this = this;
                if (Equals(this._spawner_tags, value)) return;
                this._spawner_tags = value;
                _this.OnPropertyChanged(nameof(spawner_tags));
            }
        }

        /// <summary>
        /// UInt32 under tag 10 that follows the nullable absent-or-set pattern.
        /// </summary>
        private UInt32? _spawn_point_option;
        [global::ProtoBuf.ProtoMember(10)]
        public UInt32 spawn_point_option
        {
            get => this._spawn_point_option ?? default(UInt32);
            set
            {
                var _this = this;
                if (this._spawn_point_option == value) return;
                this._spawn_point_option = value;
                _this.OnPropertyChanged(nameof(spawn_point_option));
            }
        }
        public bool ShouldSerializespawn_point_option() => this._spawn_point_option != null;
        public void Resetspawn_point_option() => this._spawn_point_option = null;

        /// <summary>
        /// Tag 12, although declared before tag 11. It is get-only and never null, and parsed
        /// CollectionData items are added to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        public global::System.Collections.Generic.List<CollectionData> collection_data { get; } = new global::System.Collections.Generic.List<CollectionData>();

        /// <summary>
        /// Tag 11 holds the WhimsetTrackerData declared above, written only when assigned.
        /// </summary>
        private WhimsetTrackerData _whim_tracker;
        [global::ProtoBuf.ProtoMember(11)]
        public WhimsetTrackerData whim_tracker
        {
            get => this._whim_tracker;
            set
            {
                var _this = this;
                if (Equals(this._whim_tracker, value)) return;
                this._whim_tracker = value;
                _this.OnPropertyChanged(nameof(whim_tracker));
            }
        }

        /// <summary>
        /// Tag 13 holds a plain id array. Nothing in this class keeps it in step with
        /// build_buy_unlock_list under tag 18, so each is set and written on its own.
        /// </summary>
        private UInt64[] _build_buy_unlocks;
        [global::ProtoBuf.ProtoMember(13)]
        public UInt64[] build_buy_unlocks
        {
            get => this._build_buy_unlocks;
            set
            {
                var _this = this;
                if (Equals(this._build_buy_unlocks, value)) return;
                this._build_buy_unlocks = value;
                _this.OnPropertyChanged(nameof(build_buy_unlocks));
            }
        }

        /// <summary>
        /// Tag 14 holds the AwayActionTrackerData wrapper. A null tracker writes nothing, and a
        /// tracker with a null away_action writes an empty message.
        /// </summary>
        private AwayActionTrackerData _away_action_tracker;
        [global::ProtoBuf.ProtoMember(14)]
        public AwayActionTrackerData away_action_tracker
        {
            get => this._away_action_tracker;
            set
            {
                var _this = this;
                if (Equals(this._away_action_tracker, value)) return;
                this._away_action_tracker = value;
                _this.OnPropertyChanged(nameof(away_action_tracker));
            }
        }

        private UInt32? _serialization_option;
        /// <summary>
        /// Follows the same nullable pattern as the other scalars, so an unset value reads as 0 and
        /// is written once assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15)]
        [global::System.ComponentModel.DefaultValue(default(UInt32))]
        public UInt32 serialization_option
        {
            // The DefaultValue of 0 on this member matches what this getter returns while the
            // field is unset.
            get => this._serialization_option ?? default(UInt32);
            set
            {
                var _this = this;
                if (this._serialization_option == value) return;
                this._serialization_option = value;
                _this.OnPropertyChanged(nameof(serialization_option));
            }
        }
        public bool ShouldSerializeserialization_option() => this._serialization_option != null;
        public void Resetserialization_option() => this._serialization_option = null;

        /// <summary>
        /// Tag 16 is the first here that needs a 2-byte key. Its key (16 shifted left by 3, plus 0)
        /// is 128, which no longer fits in one varint byte.
        /// </summary>
        private UInt64? _time_alive;
        /// <summary>
        /// The string "0" is converted to ulong by the attribute, giving the same 0 that the getter
        /// falls back to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16)]
        [global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public UInt64 time_alive
        {
            get => this._time_alive ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._time_alive == value) return;
                this._time_alive = value;
                _this.OnPropertyChanged(nameof(time_alive));
            }
        }
        public bool ShouldSerializetime_alive() => this._time_alive != null;
        public void Resettime_alive() => this._time_alive = null;

        /// <summary>
        /// Null means unset. It is a length-prefixed UTF-8 string under tag 17, separate from the
        /// numeric creation_source under tag 23.
        /// </summary>
        private string _creation_source_data;
        [global::ProtoBuf.ProtoMember(17)]
        [global::System.ComponentModel.DefaultValue("")]
        public string creation_source_data
        {
            // Never returns null: an unset value and a stored empty string both read as "".
            get => this._creation_source_data ?? "";
            set
            {
                var _this = this;
                // This compares the backing field rather than the getter. On a fresh object,
                // assigning "" differs from null, so it stores "", raises a change and makes
                // ShouldSerializecreation_source_data report true, even though the getter returned
                // "" before as well.
                if (string.Equals(this._creation_source_data, value, StringComparison.Ordinal)) return;
                this._creation_source_data = value;
                _this.OnPropertyChanged(nameof(creation_source_data));
            }
        }
        /// <summary>
        /// True for any stored string, the empty one included. Only Resetcreation_source_data,
        /// which puts back null, makes it false again.
        /// </summary>
        public bool ShouldSerializecreation_source_data() => this._creation_source_data != null;
        public void Resetcreation_source_data() => this._creation_source_data = null;

        /// <summary>
        /// Tag 22 is declared between 17 and 18. It is get-only and filled by Add during reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22)]
        public global::System.Collections.Generic.List<BucksData> bucks_data { get; } = new global::System.Collections.Generic.List<BucksData>();

        /// <summary>
        /// Tag 18 holds a nested ResourceKeyList. It is independent of the UInt64 array
        /// build_buy_unlocks.
        /// </summary>
        private ResourceKeyList _build_buy_unlock_list;
        [global::ProtoBuf.ProtoMember(18)]
        public ResourceKeyList build_buy_unlock_list
        {
            get => this._build_buy_unlock_list;
            set
            {
                var _this = this;
                if (Equals(this._build_buy_unlock_list, value)) return;
                this._build_buy_unlock_list = value;
                _this.OnPropertyChanged(nameof(build_buy_unlock_list));
            }
        }

        /// <summary>
        /// Fixed 8-byte id under tag 19, so it takes a 2-byte key plus 8 bytes once it is set.
        /// </summary>
        private UInt64? _old_household_id;
        [global::ProtoBuf.ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 old_household_id
        {
            get => this._old_household_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._old_household_id == value) return;
                this._old_household_id = value;
                _this.OnPropertyChanged(nameof(old_household_id));
            }
        }
        public bool ShouldSerializeold_household_id() => this._old_household_id != null;
        public void Resetold_household_id() => this._old_household_id = null;

        /// <summary>
        /// Tag 20 holds a fixed 8-byte template id. Setting it does not touch
        /// premade_sim_fixup_completed.
        /// </summary>
        private UInt64? _premade_sim_template_id;
        [global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public UInt64 premade_sim_template_id
        {
            get => this._premade_sim_template_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._premade_sim_template_id == value) return;
                this._premade_sim_template_id = value;
                _this.OnPropertyChanged(nameof(premade_sim_template_id));
            }
        }
        public bool ShouldSerializepremade_sim_template_id() => this._premade_sim_template_id != null;
        public void Resetpremade_sim_template_id() => this._premade_sim_template_id = null;

        /// <summary>
        /// Tag 21 holds the SimFavoriteData declared above. A non-null favorite_data with a null
        /// recipe_ids array is written as an empty message.
        /// </summary>
        private SimFavoriteData _favorite_data;
        [global::ProtoBuf.ProtoMember(21)]
        public SimFavoriteData favorite_data
        {
            get => this._favorite_data;
            set
            {
                var _this = this;
                if (Equals(this._favorite_data, value)) return;
                this._favorite_data = value;
                _this.OnPropertyChanged(nameof(favorite_data));
            }
        }

        /// <summary>
        /// A varint UInt64 with no FixedSize, unlike the id fields around it. A value of 3 takes 1
        /// byte.
        /// </summary>
        private UInt64? _creation_source;
        [global::ProtoBuf.ProtoMember(23)]
        public UInt64 creation_source
        {
            get => this._creation_source ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._creation_source == value) return;
                this._creation_source = value;
                _this.OnPropertyChanged(nameof(creation_source));
            }
        }
        public bool ShouldSerializecreation_source() => this._creation_source != null;
        public void Resetcreation_source() => this._creation_source = null;

        /// <summary>
        /// Varint UInt64 under tag 24 that is stored and compared as one number. No bit handling
        /// happens here.
        /// </summary>
        private UInt64? _gameplay_options;
        [global::ProtoBuf.ProtoMember(24)]
        public UInt64 gameplay_options
        {
            get => this._gameplay_options ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._gameplay_options == value) return;
                this._gameplay_options = value;
                _this.OnPropertyChanged(nameof(gameplay_options));
            }
        }
        public bool ShouldSerializegameplay_options() => this._gameplay_options != null;
        public void Resetgameplay_options() => this._gameplay_options = null;

        /// <summary>
        /// Tag 25 holds an unpacked varint array. It is replaced and compared as a whole array
        /// reference, like the other arrays.
        /// </summary>
        private UInt64[] _squad_members;
        [global::ProtoBuf.ProtoMember(25)]
        public UInt64[] squad_members
        {
            get => this._squad_members;
            set
            {
                var _this = this;
                if (Equals(this._squad_members, value)) return;
                this._squad_members = value;
                _this.OnPropertyChanged(nameof(squad_members));
            }
        }

        /// <summary>
        /// This id has no FixedSize, so it is a varint, unlike spawn_point_id and old_household_id.
        /// </summary>
        private UInt64? _vehicle_id;
        [global::ProtoBuf.ProtoMember(26)]
        public UInt64 vehicle_id
        {
            get => this._vehicle_id ?? default(UInt64);
            set
            {
                var _this = this;
                if (this._vehicle_id == value) return;
                this._vehicle_id = value;
                _this.OnPropertyChanged(nameof(vehicle_id));
            }
        }
        public bool ShouldSerializevehicle_id() => this._vehicle_id != null;
        public void Resetvehicle_id() => this._vehicle_id = null;

        /// <summary>
        /// Tag 27 holds a nested tracker defined elsewhere, written only when non-null.
        /// </summary>
        private DevelopmentalMilestoneTrackerData _developmental_milestone_tracker;
        [global::ProtoBuf.ProtoMember(27)]
        public DevelopmentalMilestoneTrackerData developmental_milestone_tracker
        {
            get => this._developmental_milestone_tracker;
            set
            {
                var _this = this;
                if (Equals(this._developmental_milestone_tracker, value)) return;
                this._developmental_milestone_tracker = value;
                _this.OnPropertyChanged(nameof(developmental_milestone_tracker));
            }
        }

        /// <summary>
        /// Null means the flag is unset. Once set, true and false are each written as a 1-byte
        /// varint after a 2-byte key.
        /// </summary>
        private Boolean? _premade_sim_fixup_completed;
        [global::ProtoBuf.ProtoMember(28)]
        public Boolean premade_sim_fixup_completed
        {
            // Assigning false to an unset flag stores it, so it is written as false.
            get => this._premade_sim_fixup_completed ?? default(Boolean);
            set
            {
                var _this = this;
                if (this._premade_sim_fixup_completed == value) return;
                this._premade_sim_fixup_completed = value;
                _this.OnPropertyChanged(nameof(premade_sim_fixup_completed));
            }
        }
        /// <summary>
        /// Tells an unset flag apart from a stored false, which the getter cannot do.
        /// </summary>
        public bool ShouldSerializepremade_sim_fixup_completed() => this._premade_sim_fixup_completed != null;
        public void Resetpremade_sim_fixup_completed() => this._premade_sim_fixup_completed = null;

        /// <summary>
        /// Tag 29 holds a nested ReincarnationData that is written only when assigned.
        /// </summary>
        private ReincarnationData _reincarnation_data;
        [global::ProtoBuf.ProtoMember(29)]
        public ReincarnationData reincarnation_data
        {
            get => this._reincarnation_data;
            set
            {
                var _this = this;
                if (Equals(this._reincarnation_data, value)) return;
                this._reincarnation_data = value;
                _this.OnPropertyChanged(nameof(reincarnation_data));
            }
        }

        /// <summary>
        /// Tag 30 holds an unpacked varint array. Null writes nothing, and an empty array also
        /// writes no entries, so after a read both cases are seen the same way.
        /// </summary>
        private UInt64[] _extra_personality_trait_slot;
        [global::ProtoBuf.ProtoMember(30)]
        public UInt64[] extra_personality_trait_slot
        {
            get => this._extra_personality_trait_slot;
            set
            {
                var _this = this;
                if (Equals(this._extra_personality_trait_slot, value)) return;
                this._extra_personality_trait_slot = value;
                _this.OnPropertyChanged(nameof(extra_personality_trait_slot));
            }
        }
    }
}

#endregion

/*
 * Defines the protobuf-net messages for persisting wills: a container holding lists of sim wills
 * and household wills, and the sim will record itself. A sim will always writes its fixed64 sim id
 * and its active flag. It may also carry optional scalars such as a burial preference, a mood and
 * a household id, and it holds arrays of claimant ids and funeral activity preferences, a
 * localized note and two heirloom lists. Optional scalars use a nullable backing field with
 * ShouldSerialize and Reset methods, so only assigned values are written. Setters skip equal
 * values and otherwise raise a property-changed notification.
 */
using DRASANEX.Draneto.Persistence;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Windows.Documents;
using DRASANEX.Draneto.Network;
using EA.Draneto.Network;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContract]
    public class PersistableWillService : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Both lists are get-only and pre-created, so deserialization fills them in place, and
        /// callers add or remove items rather than replacing the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<SimWillData> sim_wills { get; } = new List<SimWillData>();


        [global::ProtoBuf.ProtoMember(2)]
        public List<HouseholdWillData> household_wills { get; } = new List<HouseholdWillData>();
    }

    [global::ProtoBuf.ProtoContract]
    public class SimWillData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _sim_id;
        /// <summary>
        /// IsRequired with FixedSize means the id is always written as an 8-byte fixed64 value,
        /// even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get
            {
                return _sim_id;
            }
            set
            {
                var @this = this;
                if (_sim_id == value) return;
                _sim_id = value;
                @this.OnPropertyChanged("sim_id");
            }
        }


        private bool _active;
        /// <summary>
        /// Because the field is required, false is written explicitly instead of being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool active
        {
            get
            {
                return _active;
            }
            set
            {
                var @this = this;
                if (_active == value) return;
                _active = value;
                @this.OnPropertyChanged("active");
            }
        }


        private ulong[] _claimant_sim_ids;
        /// <summary>
        /// FixedSize on a ulong array encodes each claimant id as fixed64. object.Equals in the
        /// setter compares array references, so only a different array instance raises a
        /// notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] claimant_sim_ids
        {
            get
            {
                return _claimant_sim_ids;
            }
            set
            {
                var @this = this;
                if (object.Equals(_claimant_sim_ids, value)) return;
                _claimant_sim_ids = value;
                @this.OnPropertyChanged("claimant_sim_ids");
            }
        }


        private global::System.Nullable<ulong> __pbn__burial_preference_id;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong burial_preference_id
        {
            get { return __pbn__burial_preference_id ?? default(ulong); }
            set
            {
                var @this = this;
                // Assigning 0 to an unset field stores it, so it is written.
                if (__pbn__burial_preference_id == value) return;
                __pbn__burial_preference_id = value;
                @this.OnPropertyChanged("burial_preference_id");
            }
        }
        public bool ShouldSerializeburial_preference_id() => __pbn__burial_preference_id != null;
        public void Resetburial_preference_id() => __pbn__burial_preference_id = null;


        private ulong[] _funeral_activity_preferences;
        /// <summary>
        /// Unlike claimant_sim_ids, this array has no FixedSize, so its values use protobuf-net's
        /// default varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public ulong[] funeral_activity_preferences
        {
            get
            {
                return _funeral_activity_preferences;
            }
            set
            {
                var @this = this;
                if (object.Equals(_funeral_activity_preferences, value)) return;
                _funeral_activity_preferences = value;
                @this.OnPropertyChanged("funeral_activity_preferences");
            }
        }


        private global::System.Nullable<ulong> __pbn__emotion_mood_id;
        /// <summary>
        /// Follows the same nullable pattern as burial_preference_id but is encoded as fixed64, and
        /// ShouldSerializeemotion_mood_id keeps it off the wire until it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong emotion_mood_id
        {
            get { return __pbn__emotion_mood_id ?? default(ulong); }
            set
            {
                var @this = this;
                if (__pbn__emotion_mood_id == value) return;
                __pbn__emotion_mood_id = value;
                @this.OnPropertyChanged("emotion_mood_id");
            }
        }
        public bool ShouldSerializeemotion_mood_id() => __pbn__emotion_mood_id != null;
        public void Resetemotion_mood_id() => __pbn__emotion_mood_id = null;


        private LocalizedString _note;
        [global::ProtoBuf.ProtoMember(7)]
        public LocalizedString note
        {
            get
            {
                return _note;
            }
            set
            {
                var @this = this;
                // For LocalizedString, object.Equals defers to that type's Equals method, so
                // whether an equal but distinct instance counts as a change depends on that
                // override.
                if (object.Equals(_note, value)) return;
                _note = value;
                @this.OnPropertyChanged("note");
            }
        }


        /// <summary>
        /// Field 8 holds heirloom distribution entries and field 9 holds heirloom object data. Both
        /// are pre-created lists that are filled in place on deserialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public List<SimWillHeirloomData> heirloom_distribution { get; } = new List<SimWillHeirloomData>();


        [global::ProtoBuf.ProtoMember(9)] public List<SimWillHeirloomObjectData> heirloom_obj_data { get; } = new List<SimWillHeirloomObjectData>();


        private global::System.Nullable<ulong> __pbn__household_id;
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get { return __pbn__household_id ?? default(ulong); }
            set
            {
                var @this = this;
                // Compares the backing field. Assigning 0 before any value exists stores it, so
                // household_id is written; use Reset to clear it.
                if (__pbn__household_id == value) return;
                __pbn__household_id = value;
                @this.OnPropertyChanged("household_id");
            }
        }
        /// <summary>
        /// Returns true once household_id has been assigned, even to 0, and false after
        /// Resethousehold_id, which is how a stored 0 is told apart from a missing household id.
        /// </summary>
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;
    }
}

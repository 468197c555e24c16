/*
 * Defines message contracts serialized with protobuf-net: an interaction outcome with a three-way
 * result, start and end messages keyed by one sim_id, a turn start listing several sim_ids and a
 * social_group, and liability updates whose crafting form nests an InteractionLiabilityUpdate as
 * its required core_data. Every class derives from BRADATOProtoBuf and uses one setter pattern:
 * return early when the new value equals the stored one, otherwise store it and call
 * OnPropertyChanged with the property name. Required scalars live in plain fields. Optional
 * scalars sit in nullable backing fields, where null means absent, alongside ShouldSerialize and
 * Reset methods that protobuf-net finds by name.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class InteractionOutcome : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds wire fields whose tag matches no ProtoMember here, so protobuf-net can keep them
        /// and write them back when the message is reserialized. The explicit interface member
        /// below hands the field to the serializer by ref, creating it only when createIfMissing is
        /// true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// NEUTRAL is 0, so a new InteractionOutcome reports NEUTRAL until result is assigned.
        /// Because field 2 is required, that 0 is still written.
        /// </summary>
        [ProtoContract]
        public enum Result
        {
            NEUTRAL = 0,
            NEGATIVE = 1,
            POSITIVE = 2
        }

        #region sim_id
        private ulong _sim_id;
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when sim_id is 0, so the field is always
        /// on the wire. The same holds for every IsRequired = true scalar in this file.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            // Assigning the value already stored returns before the store, so repeated assignments
            // raise no OnPropertyChanged; only a real change notifies.
            set { if (_sim_id == value) return; _sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        #endregion

        #region result
        private Result _result;
        [ProtoMember(2, IsRequired = true)]
        public Result result
        {
            get => _result;
            set { if (_result == value) return; _result = value; OnPropertyChanged(nameof(result)); }
        }
        #endregion

        #region display_message
        private LocalizedString _display_message;
        /// <summary>
        /// With IsRequired = false and a reference type, display_message stays null until set, and
        /// a null value is left off the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public LocalizedString display_message
        {
            get => _display_message;
            // Equals(object, object) is true for two nulls or the same reference and otherwise
            // defers to the stored value's own Equals. Whether an equal but distinct
            // LocalizedString triggers a notification therefore depends on that type.
            set { if (Equals(_display_message, value)) return; _display_message = value; OnPropertyChanged(nameof(display_message)); }
        }
        #endregion
    }

    /// <summary>
    /// Same single-field layout as InteractionEnd, so only the message type tells a start from an
    /// end.
    /// </summary>
    [ProtoContract]
    public class InteractionStart : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region sim_id
        private ulong _sim_id;
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set { if (_sim_id == value) return; _sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        #endregion
    }

    [ProtoContract]
    public class InteractionEnd : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region sim_id
        private ulong _sim_id;
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set { if (_sim_id == value) return; _sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        #endregion
    }

    [ProtoContract]
    public class InteractionTurnStart : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region sim_ids
        /// <summary>
        /// Repeated field with no IsRequired: a null array and an empty array both put nothing on
        /// the wire, so a reader cannot tell them apart.
        /// </summary>
        private ulong[] _sim_ids;
        [ProtoMember(1)]
        public ulong[] sim_ids
        {
            get => _sim_ids;
            // Arrays do not override Equals, so this compares references. A new array with the
            // same contents notifies, while changing elements of the stored array in place does
            // not.
            set { if (Equals(_sim_ids, value)) return; _sim_ids = value; OnPropertyChanged(nameof(sim_ids)); }
        }
        #endregion

        #region social_group
        private ulong _social_group;
        [ProtoMember(2, IsRequired = true)]
        public ulong social_group
        {
            get => _social_group;
            set { if (_social_group == value) return; _social_group = value; OnPropertyChanged(nameof(social_group)); }
        }
        #endregion
    }

    [ProtoContract]
    public class InteractionLiabilityUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoContract]
        public enum LiabilityType
        {
            CRAFTING_QUALITY = 1
        }

        #region type
        /// <summary>
        /// The enum has no member with value 0, so without this initializer a new message would
        /// carry 0 in required field 1 instead of a named value.
        /// </summary>
        private LiabilityType _type = LiabilityType.CRAFTING_QUALITY;
        [ProtoMember(1, IsRequired = true)]
        public LiabilityType type
        {
            get => _type;
            set { if (_type == value) return; _type = value; OnPropertyChanged(nameof(type)); }
        }
        #endregion

        #region sim_id
        private ulong _sim_id;
        [ProtoMember(2, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set { if (_sim_id == value) return; _sim_id = value; OnPropertyChanged(nameof(sim_id)); }
        }
        #endregion

        #region liabilty_release
        private bool _liabilty_release;
        /// <summary>
        /// Required bool, so false is written just like true.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool liabilty_release
        {
            get => _liabilty_release;
            set { if (_liabilty_release == value) return; _liabilty_release = value; OnPropertyChanged(nameof(liabilty_release)); }
        }
        #endregion

        #region skill_id
        /// <summary>
        /// Null means field 4 is absent; the getter maps that to 0.
        /// </summary>
        private ulong? __pbn__skill_id;
        [ProtoMember(4)]
        public ulong skill_id
        {
            get => __pbn__skill_id ?? default(ulong);
            // The comparison reads the backing field, so assigning 0 to an unset field stores it
            // and marks it present, as any other value does. The same holds for every
            // nullable-backed field below.
            set { if (__pbn__skill_id == value) return; __pbn__skill_id = value; OnPropertyChanged(nameof(skill_id)); }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing field 4. An unset skill_id is skipped,
        /// while one explicitly set to 0 is written.
        /// </summary>
        public bool ShouldSerializeskill_id() => __pbn__skill_id != null;
        /// <summary>
        /// Writes the backing field directly, so it bypasses the setter and raises no
        /// OnPropertyChanged. Afterwards skill_id reads 0 and is left out of the output.
        /// </summary>
        public void Resetskill_id() => __pbn__skill_id = default(ulong?);
        #endregion

        #region skill_points
        private uint? __pbn__skill_points;
        [ProtoMember(5)]
        public uint skill_points
        {
            get => __pbn__skill_points ?? default(uint);
            set { if (__pbn__skill_points == value) return; __pbn__skill_points = value; OnPropertyChanged(nameof(skill_points)); }
        }
        public bool ShouldSerializeskill_points() => __pbn__skill_points != null;
        public void Resetskill_points() => __pbn__skill_points = default(uint?);
        #endregion

        #region crafting_item_name
        private LocalizedString _crafting_item_name;
        [ProtoMember(6, IsRequired = false)]
        public LocalizedString crafting_item_name
        {
            get => _crafting_item_name;
            set { if (Equals(_crafting_item_name, value)) return; _crafting_item_name = value; OnPropertyChanged(nameof(crafting_item_name)); }
        }
        #endregion

        #region crafting_quality
        /// <summary>
        /// Signed here, while CraftingLiabilityUpdate.crafting_quality is uint, so a negative value
        /// copied across needs a cast.
        /// </summary>
        private int? __pbn__crafting_quality;
        [ProtoMember(7)]
        public int crafting_quality
        {
            get => __pbn__crafting_quality ?? default(int);
            set { if (__pbn__crafting_quality == value) return; __pbn__crafting_quality = value; OnPropertyChanged(nameof(crafting_quality)); }
        }
        public bool ShouldSerializecrafting_quality() => __pbn__crafting_quality != null;
        public void Resetcrafting_quality() => __pbn__crafting_quality = default(int?);
        #endregion
    }

    /// <summary>
    /// Crafting progress. It wraps a required InteractionLiabilityUpdate as core_data and adds
    /// phase and turn counters. Each counter stays absent until assigned a value.
    /// </summary>
    [ProtoContract]
    public class CraftingLiabilityUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region core_data
        /// <summary>
        /// Nested message under tag 1. protobuf-net writes the whole InteractionLiabilityUpdate
        /// inside this field, applying that class's own ShouldSerialize checks to its optional
        /// members.
        /// </summary>
        private InteractionLiabilityUpdate _core_data;
        [ProtoMember(1, IsRequired = true)]
        public InteractionLiabilityUpdate core_data
        {
            get => _core_data;
            set { if (Equals(_core_data, value)) return; _core_data = value; OnPropertyChanged(nameof(core_data)); }
        }
        #endregion

        #region crafting_item_name
        /// <summary>
        /// Distinct from core_data.crafting_item_name, which is field 6 of the nested message;
        /// setting one leaves the other as it was.
        /// </summary>
        private LocalizedString _crafting_item_name;
        [ProtoMember(2, IsRequired = false)]
        public LocalizedString crafting_item_name
        {
            get => _crafting_item_name;
            set { if (Equals(_crafting_item_name, value)) return; _crafting_item_name = value; OnPropertyChanged(nameof(crafting_item_name)); }
        }
        #endregion

        #region crafting_quality
        private uint? __pbn__crafting_quality;
        [ProtoMember(3)]
        public uint crafting_quality
        {
            get => __pbn__crafting_quality ?? default(uint);
            set { if (__pbn__crafting_quality == value) return; __pbn__crafting_quality = value; OnPropertyChanged(nameof(crafting_quality)); }
        }
        public bool ShouldSerializecrafting_quality() => __pbn__crafting_quality != null;
        public void Resetcrafting_quality() => __pbn__crafting_quality = default(uint?);
        #endregion

        #region phase_name
        private LocalizedString _phase_name;
        [ProtoMember(4, IsRequired = false)]
        public LocalizedString phase_name
        {
            get => _phase_name;
            set { if (Equals(_phase_name, value)) return; _phase_name = value; OnPropertyChanged(nameof(phase_name)); }
        }
        #endregion

        #region phase_index
        /// <summary>
        /// Each counter is stored on its own, and nothing here checks phase_index against
        /// total_phases or turn_index against total_turns. For example, phase_index = 2 with
        /// total_phases unset writes only field 5, and a reader then sees total_phases as 0.
        /// </summary>
        private uint? __pbn__phase_index;
        [ProtoMember(5)]
        public uint phase_index
        {
            get => __pbn__phase_index ?? default(uint);
            set { if (__pbn__phase_index == value) return; __pbn__phase_index = value; OnPropertyChanged(nameof(phase_index)); }
        }
        public bool ShouldSerializephase_index() => __pbn__phase_index != null;
        public void Resetphase_index() => __pbn__phase_index = default(uint?);
        #endregion

        #region total_phases
        private uint? __pbn__total_phases;
        [ProtoMember(6)]
        public uint total_phases
        {
            get => __pbn__total_phases ?? default(uint);
            set { if (__pbn__total_phases == value) return; __pbn__total_phases = value; OnPropertyChanged(nameof(total_phases)); }
        }
        public bool ShouldSerializetotal_phases() => __pbn__total_phases != null;
        public void Resettotal_phases() => __pbn__total_phases = default(uint?);
        #endregion

        #region turn_index
        private uint? __pbn__turn_index;
        [ProtoMember(7)]
        public uint turn_index
        {
            get => __pbn__turn_index ?? default(uint);
            set { if (__pbn__turn_index == value) return; __pbn__turn_index = value; OnPropertyChanged(nameof(turn_index)); }
        }
        public bool ShouldSerializeturn_index() => __pbn__turn_index != null;
        public void Resetturn_index() => __pbn__turn_index = default(uint?);
        #endregion

        #region total_turns
        private uint? __pbn__total_turns;
        [ProtoMember(8)]
        public uint total_turns
        {
            get => __pbn__total_turns ?? default(uint);
            set { if (__pbn__total_turns == value) return; __pbn__total_turns = value; OnPropertyChanged(nameof(total_turns)); }
        }
        public bool ShouldSerializetotal_turns() => __pbn__total_turns != null;
        public void Resettotal_turns() => __pbn__total_turns = default(uint?);
        #endregion

        #region quality_statistic_value
        /// <summary>
        /// Signed, unlike the uint counters around it, so negative statistic values pass through
        /// unchanged.
        /// </summary>
        private int? __pbn__quality_statistic_value;
        [ProtoMember(9)]
        public int quality_statistic_value
        {
            get => __pbn__quality_statistic_value ?? default(int);
            set { if (__pbn__quality_statistic_value == value) return; __pbn__quality_statistic_value = value; OnPropertyChanged(nameof(quality_statistic_value)); }
        }
        public bool ShouldSerializequality_statistic_value() => __pbn__quality_statistic_value != null;
        public void Resetquality_statistic_value() => __pbn__quality_statistic_value = default(int?);
        #endregion
    }
}

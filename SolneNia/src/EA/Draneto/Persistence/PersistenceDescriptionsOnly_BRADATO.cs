/*
 * Defines protobuf-net message contracts: RewardPartData, whose four fields are all optional, and
 * HouseholdDataDescOnly, which holds a required household id, an optional name and a nested
 * scenario message. Each optional field keeps a nullable backing field, so "never set" stays
 * distinct from a set default; its ShouldSerialize method reports that state and its Reset method
 * restores it. Every setter compares against the backing field and calls the base class's
 * OnPropertyChanged only when the stored value actually changes.
 */
#pragma warning disable CS1591, CS0612, CS3021, CS8981, IDE1006, NETSDK1206
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class RewardPartData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields the contract does not declare that were read during deserialization, so
        /// they can be written back out; GetExtensionObject creates the store only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means the field was never set; the getter then reports 0.
        /// </summary>
        private ulong? __pbn__part_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong part_id
        {
            get { return __pbn__part_id ?? default; }
            // The comparison uses the backing field, so assigning 0 to an unset field stores it,
            // raises a notification, and ShouldSerializepart_id turns true.
            set { if (__pbn__part_id != value) { var q = this; __pbn__part_id = value; q.OnPropertyChanged(nameof(part_id)); } }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1; calling Resetpart_id sets it
        /// back to unset without raising a notification.
        /// </summary>
        public bool ShouldSerializepart_id() => __pbn__part_id != null;
        public void Resetpart_id() => __pbn__part_id = null;

        private bool? __pbn__is_new_reward;
        [global::ProtoBuf.ProtoMember(2)]
        public bool is_new_reward
        {
            get { return __pbn__is_new_reward ?? default; }
            // Setting false on an unset field stores false, so the field is then written as an
            // explicit false.
            set { if (__pbn__is_new_reward != value) { var q = this; __pbn__is_new_reward = value; q.OnPropertyChanged(nameof(is_new_reward)); } }
        }
        public bool ShouldSerializeis_new_reward() => __pbn__is_new_reward != null;
        public void Resetis_new_reward() => __pbn__is_new_reward = null;

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong sim_id
        {
            get { return __pbn__sim_id ?? default; }
            set { if (__pbn__sim_id != value) { var q = this; __pbn__sim_id = value; q.OnPropertyChanged(nameof(sim_id)); } }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private uint? __pbn__reward_part_type;
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue(55242443u)]
        public uint reward_part_type
        {
            // An unset field reads as 55242443; assigning that same value to an unset field stores
            // it, so it is written.
            get { return __pbn__reward_part_type ?? 55242443u; }
            // Setting 0 stores 0, which reads back as 0 and no longer as 55242443.
            set { if (__pbn__reward_part_type != value) { var q = this; __pbn__reward_part_type = value; q.OnPropertyChanged(nameof(reward_part_type)); } }
        }
        public bool ShouldSerializereward_part_type() => __pbn__reward_part_type != null;
        public void Resetreward_part_type() => __pbn__reward_part_type = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class HouseholdDataDescOnly : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// This field is not nullable and has no ShouldSerialize method, so it is always written,
        /// as a fixed 8-byte value rather than a varint; assigning 0 to a new instance raises no
        /// notification because the field already holds 0.
        /// </summary>
        private ulong __pbn__household_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get { return __pbn__household_id; }
            set { if (__pbn__household_id != value) { var q = this; __pbn__household_id = value; q.OnPropertyChanged(nameof(household_id)); } }
        }

        private string __pbn__name;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return __pbn__name ?? ""; }
            // An unset name reads as "", but assigning "" differs ordinally from null, so it is
            // stored and written as an empty string; assigning null clears it like Resetname but
            // also raises a notification.
            set { if (!string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) { var q = this; __pbn__name = value; q.OnPropertyChanged(nameof(name)); } }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        private ScenarioDataDescOnly __pbn__scenario_data;
        [global::ProtoBuf.ProtoMember(33)]
        public ScenarioDataDescOnly scenario_data
        {
            get { return __pbn__scenario_data; }
            // The value is compared with object.Equals, so replacing null with null raises no
            // notification.
            set { if (!object.Equals(__pbn__scenario_data, value)) { var q = this; __pbn__scenario_data = value; q.OnPropertyChanged(nameof(scenario_data)); } }
        }

    }
}
#pragma warning restore CS1591, CS0612, CS3021, CS8981, IDE1006, NETSDK1206

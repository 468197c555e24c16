/*
 * Defines protobuf-net message contracts for scenario persistence: two wrappers that each carry
 * one repeated field, a sim and role id pair, and scenario records holding an id, sim-role pairs,
 * an instance id and an entry method. Each scalar sits in a nullable backing field, so a value
 * never set is told apart from an explicit 0. The getter reports 0 for both, ShouldSerialize… is
 * true only once a value is stored, and Reset… makes it unset again. Setters call the inherited
 * OnPropertyChanged only when the stored value changes.
 */
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class SimList : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields that match no declared member, so they are carried through a read and
        /// write rather than dropped; it stays null until protobuf-net asks for it with
        /// createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is get-only, so deserialization appends into this instance-owned list, and an
        /// empty list contributes no entries to the output.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<SimData> sims { get; } = new System.Collections.Generic.List<SimData>();
    }

    [ProtoBuf.ProtoContract]
    public class RewardPartList : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Same shape as SimList, here for RewardPartData items; only the list's contents can
        /// change, never the list itself.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<RewardPartData> reward_parts { get; } = new System.Collections.Generic.List<RewardPartData>();
    }

    [ProtoBuf.ProtoContract]
    public class SimRolePair : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Null means never set or reset, which is what ShouldSerializesim_id tests.
        /// </summary>
        private ulong? __pbn__sim_id;
        private ulong? __pbn__role_id;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                // The comparison uses the backing field, not the getter that reports 0 for an unset
                // field, so assigning 0 to an unset sim_id stores it: it is written and a
                // notification is raised.
                if (__pbn__sim_id != value)
                {
                    __pbn__sim_id = value;
                    OnPropertyChanged(nameof(sim_id));
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this by naming convention: an unset sim_id is left out of the output,
        /// while one explicitly set to 0 is written as 0.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        /// <summary>
        /// Returning to null is the only way to make the field absent again, because assigning 0
        /// through the setter keeps it present.
        /// </summary>
        public void Resetsim_id() => __pbn__sim_id = default(ulong?);

        [ProtoBuf.ProtoMember(2)]
        public ulong role_id
        {
            get => __pbn__role_id.GetValueOrDefault();
            set
            {
                // This follows the same rule as sim_id: setting 0 while the field is unset stores
                // it, so it is sent.
                if (__pbn__role_id != value)
                {
                    __pbn__role_id = value;
                    OnPropertyChanged(nameof(role_id));
                }
            }
        }
        public bool ShouldSerializerole_id() => __pbn__role_id != null;
        public void Resetrole_id() => __pbn__role_id = default(ulong?);
    }

    [ProtoBuf.ProtoContract]
    public class ScenarioDataDescOnly : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__scenario_id;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1)]
        public ulong scenario_id
        {
            get => __pbn__scenario_id.GetValueOrDefault();
            set
            {
                // Setting 0 on an unset id stores it, so callers can mark a zero id as present
                // through this setter.
                if (__pbn__scenario_id != value)
                {
                    __pbn__scenario_id = value;
                    OnPropertyChanged(nameof(scenario_id));
                }
            }
        }
        public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
        public void Resetscenario_id() => __pbn__scenario_id = default(ulong?);
    }

    [ProtoBuf.ProtoContract]
    public class ScenarioData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__scenario_id;
        private ulong? __pbn__instance_id;
        private uint? __pbn__scenario_entry_method;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Tag 2 is declared before tag 1, but source order has no effect: the tag numbers alone
        /// identify fields on the wire, so renumbering would stop previously stored data from
        /// reading back correctly.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<SimRolePair> sim_role_pairs { get; } = new System.Collections.Generic.List<SimRolePair>();

        [ProtoBuf.ProtoMember(1)]
        public ulong scenario_id
        {
            get => __pbn__scenario_id.GetValueOrDefault();
            set
            {
                if (__pbn__scenario_id != value)
                {
                    __pbn__scenario_id = value;
                    OnPropertyChanged(nameof(scenario_id));
                }
            }
        }
        public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
        public void Resetscenario_id() => __pbn__scenario_id = default(ulong?);

        [ProtoBuf.ProtoMember(3)]
        public ulong instance_id
        {
            get => __pbn__instance_id.GetValueOrDefault();
            set
            {
                // Example: setting instance_id to 5 stores it and notifies; setting 5 again finds
                // it equal and does nothing; after Resetinstance_id the getter reads 0 and
                // ShouldSerializeinstance_id is false.
                if (__pbn__instance_id != value)
                {
                    __pbn__instance_id = value;
                    OnPropertyChanged(nameof(instance_id));
                }
            }
        }
        public bool ShouldSerializeinstance_id() => __pbn__instance_id != null;
        public void Resetinstance_id() => __pbn__instance_id = default(ulong?);

        [ProtoBuf.ProtoMember(4)]
        public uint scenario_entry_method
        {
            get => __pbn__scenario_entry_method.GetValueOrDefault();
            set
            {
                // An explicit 0 on an unset entry method is stored and written, the same as for the
                // id fields.
                if (__pbn__scenario_entry_method != value)
                {
                    __pbn__scenario_entry_method = value;
                    OnPropertyChanged(nameof(scenario_entry_method));
                }
            }
        }
        public bool ShouldSerializescenario_entry_method() => __pbn__scenario_entry_method != null;
        /// <summary>
        /// After this call the entry method is omitted on write and reads back as 0.
        /// </summary>
        public void Resetscenario_entry_method() => __pbn__scenario_entry_method = default(uint?);
    }
}

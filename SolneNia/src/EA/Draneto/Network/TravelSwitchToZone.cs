/*
 * Describes a protobuf message that names a sim to visit, a household to control, a zone and a
 * world. Every member is optional and backed by a nullable field, so protobuf-net, through the
 * ShouldSerialize methods, writes only the ids that were assigned; an absent id reads as 0.
 * Setters skip equal values and otherwise store the value and call OnPropertyChanged, while Reset
 * methods clear a field silently. The extension store keeps unknown wire fields across a read and
 * a write.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class TravelSwitchToZone : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__sim_to_visit_id;
        private ulong? __pbn__household_to_control_id;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// world_id is a 32-bit uint, unlike the three 64-bit ids.
        /// </summary>
        private uint? __pbn__world_id;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_to_visit_id
        {
            get => __pbn__sim_to_visit_id ?? 0UL;
            set
            {
                if (__pbn__sim_to_visit_id == value)
                    return;
                // A value equal to the stored one returns early. 0 on an unset field is stored, so
                // the field becomes present.
                __pbn__sim_to_visit_id = value;
                OnPropertyChanged("sim_to_visit_id");
            }
        }

        public bool ShouldSerializesim_to_visit_id() => __pbn__sim_to_visit_id.HasValue;

        /// <summary>
        /// Clearing does not call OnPropertyChanged, so listeners are not told that the id became
        /// absent.
        /// </summary>
        public void Resetsim_to_visit_id() => __pbn__sim_to_visit_id = new ulong?();

        [ProtoMember(2)]
        public ulong household_to_control_id
        {
            get => __pbn__household_to_control_id ?? 0UL;
            set
            {
                if (__pbn__household_to_control_id == value)
                    return;
                __pbn__household_to_control_id = value;
                OnPropertyChanged("household_to_control_id");
            }
        }

        public bool ShouldSerializehousehold_to_control_id() => __pbn__household_to_control_id.HasValue;

        public void Resethousehold_to_control_id() => __pbn__household_to_control_id = new ulong?();

        /// <summary>
        /// A zone_id of 0 from the getter is ambiguous; call ShouldSerializezone_id to learn
        /// whether it was actually set.
        /// </summary>
        [ProtoMember(3)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? 0UL;
            set
            {
                if (__pbn__zone_id == value)
                    return;
                __pbn__zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }

        public bool ShouldSerializezone_id() => __pbn__zone_id.HasValue;

        public void Resetzone_id() => __pbn__zone_id = new ulong?();

        [ProtoMember(4)]
        public uint world_id
        {
            get => __pbn__world_id ?? 0U;
            set
            {
                if (__pbn__world_id == value)
                    return;
                __pbn__world_id = value;
                OnPropertyChanged("world_id");
            }
        }

        public bool ShouldSerializeworld_id() => __pbn__world_id.HasValue;

        public void Resetworld_id() => __pbn__world_id = new uint?();
    }
}

/*
 * Describes a protobuf message that names a sim to bring, a household, a zone and a world, using
 * three 64-bit ids and one 32-bit id. protobuf-net works through the public properties, consulting
 * each ShouldSerialize method to skip unset ids, and keeps unknown wire fields in the extension
 * store. Setters return early on an equal value; otherwise they store it and call
 * OnPropertyChanged. Reset methods clear a field without a notification.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// All ids are optional. Each reads as 0 when absent and is written once set.
    /// </summary>
    [ProtoContract]
    public class TravelBringToZone : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__sim_to_bring_id;
        private ulong? __pbn__household_id;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// world_id is a uint, unlike the three 64-bit ids, so its range is 0 to 4294967295.
        /// </summary>
        private uint? __pbn__world_id;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_to_bring_id
        {
            get => __pbn__sim_to_bring_id ?? 0UL;
            set
            {
                if (__pbn__sim_to_bring_id == value)
                    return;
                // Storing the value records presence, so 0 is written too rather than dropping the
                // field.
                __pbn__sim_to_bring_id = value;
                OnPropertyChanged("sim_to_bring_id");
            }
        }

        public bool ShouldSerializesim_to_bring_id() => __pbn__sim_to_bring_id.HasValue;

        /// <summary>
        /// After a reset the getter reads 0 again and ShouldSerialize returns false, so the id is
        /// dropped from the next write.
        /// </summary>
        public void Resetsim_to_bring_id() => __pbn__sim_to_bring_id = new ulong?();

        [ProtoMember(2)]
        public ulong household_id
        {
            get => __pbn__household_id ?? 0UL;
            set
            {
                if (__pbn__household_id == value)
                    return;
                __pbn__household_id = value;
                OnPropertyChanged("household_id");
            }
        }

        public bool ShouldSerializehousehold_id() => __pbn__household_id.HasValue;

        public void Resethousehold_id() => __pbn__household_id = new ulong?();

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

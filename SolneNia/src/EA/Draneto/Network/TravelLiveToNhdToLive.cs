/*
 * Describes a protobuf message that carries two optional 64-bit ids, one for a sim to control and
 * one for a household to control. Each nullable backing field records whether its id was assigned,
 * and the getter reports 0 when it was not. ShouldSerialize lets protobuf-net write only the ids
 * that are set. Reset clears an id back to absent without calling OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class TravelLiveToNhdToLive : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__sim_to_control_id;
        private ulong? __pbn__household_to_control_id;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_to_control_id
        {
            get => __pbn__sim_to_control_id ?? 0UL;
            set
            {
                // Setting 0 on an unset field stores it and raises a notification.
                if (__pbn__sim_to_control_id == value)
                    return;
                __pbn__sim_to_control_id = value;
                OnPropertyChanged("sim_to_control_id");
            }
        }

        public bool ShouldSerializesim_to_control_id() => __pbn__sim_to_control_id.HasValue;

        /// <summary>
        /// For example, after sim_to_control_id = 0 the field is present and written. After
        /// Resetsim_to_control_id it still reads 0, but it is omitted.
        /// </summary>
        public void Resetsim_to_control_id() => __pbn__sim_to_control_id = new ulong?();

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
    }
}

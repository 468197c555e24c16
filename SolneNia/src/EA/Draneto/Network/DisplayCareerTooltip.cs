/*
 * Describes a protobuf message that carries four optional 64-bit ids, which protobuf-net reads and
 * writes through the public properties below. Each id sits in a nullable backing field. The getter
 * reports 0 while the field is unset, and the setter stores a new value and calls
 * OnPropertyChanged only when it differs from the stored one. The matching ShouldSerialize method
 * lets the serializer write a field only once it holds a value, and the Reset methods return a
 * field to absent.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class DisplayCareerTooltip : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__career_uid;
        private ulong? __pbn__sim_id;
        private ulong? __pbn__gig_uid;
        private ulong? __pbn__objective_uid;
        /// <summary>
        /// Holds wire fields that match no member here, so protobuf-net can carry them through a
        /// read followed by a write.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Explicit interface member that protobuf-net calls to reach the extension store;
        /// createIfMissing lets it allocate the store on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong career_uid
        {
            get => __pbn__career_uid ?? 0UL;
            set
            {
                if (__pbn__career_uid == value)
                    return;
                // Assigning marks the field present, 0 included.
                __pbn__career_uid = value;
                OnPropertyChanged("career_uid");
            }
        }

        public bool ShouldSerializecareer_uid() => __pbn__career_uid.HasValue;

        /// <summary>
        /// Setting the field to null makes the getter return 0 and ShouldSerializecareer_uid return
        /// false. Unlike the setter, it does not call OnPropertyChanged.
        /// </summary>
        public void Resetcareer_uid() => __pbn__career_uid = new ulong?();

        /// <summary>
        /// FixedSize encodes sim_id as eight fixed bytes rather than a varint, unlike the other ids
        /// here. A small id therefore still takes 8 bytes, and a very large one never takes more.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? 0UL;
            set
            {
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        public bool ShouldSerializesim_id() => __pbn__sim_id.HasValue;

        public void Resetsim_id() => __pbn__sim_id = new ulong?();

        [ProtoMember(3)]
        public ulong gig_uid
        {
            get => __pbn__gig_uid ?? 0UL;
            set
            {
                if (__pbn__gig_uid == value)
                    return;
                __pbn__gig_uid = value;
                OnPropertyChanged("gig_uid");
            }
        }

        public bool ShouldSerializegig_uid() => __pbn__gig_uid.HasValue;

        public void Resetgig_uid() => __pbn__gig_uid = new ulong?();

        [ProtoMember(4)]
        public ulong objective_uid
        {
            get => __pbn__objective_uid ?? 0UL;
            set
            {
                if (__pbn__objective_uid == value)
                    return;
                __pbn__objective_uid = value;
                OnPropertyChanged("objective_uid");
            }
        }

        public bool ShouldSerializeobjective_uid() => __pbn__objective_uid.HasValue;

        public void Resetobjective_uid() => __pbn__objective_uid = new ulong?();
    }
}

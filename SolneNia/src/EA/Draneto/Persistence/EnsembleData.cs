/*
 * Holds a protobuf-net message with an optional fixed-width id and a repeated list of fixed-width
 * ids. Unknown wire fields are kept in an extension object so they survive a read and rewrite.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class EnsembleData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__ensemble_type_id;
        /// <summary>
        /// FixedSize writes the ulong as an 8-byte fixed value instead of a varint, so even the
        /// value 1 takes eight bytes.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong ensemble_type_id
        {
            get { return __pbn__ensemble_type_id ?? default; }
            set {
                if (__pbn__ensemble_type_id == value) return;
                __pbn__ensemble_type_id = value;
                OnPropertyChanged(nameof(ensemble_type_id));
            }
        }
        public bool ShouldSerializeensemble_type_id() => __pbn__ensemble_type_id != null;
        public void Resetensemble_type_id() => __pbn__ensemble_type_id = null;

        private ulong[] __pbn__sim_ids;
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return __pbn__sim_ids; }
            set {
                // Equals on two arrays compares references, so a new array with the same contents
                // still notifies, while editing elements in place does not.
                if (Equals(__pbn__sim_ids, value)) return;
                __pbn__sim_ids = value;
                OnPropertyChanged(nameof(sim_ids));
            }
        }
    }
}

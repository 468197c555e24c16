/*
 * Pairs a pet id with an array of unsigned results in a protobuf-net message; the id is omitted on
 * write when unset.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class MotiveTestResults : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__pet_id;
        [ProtoMember(1)]
        public ulong pet_id
        {
            get { return __pbn__pet_id ?? default; }
            set {
                if (__pbn__pet_id == value) return;
                __pbn__pet_id = value;
                OnPropertyChanged(nameof(pet_id));
            }
        }
        public bool ShouldSerializepet_id() => __pbn__pet_id != null;
        public void Resetpet_id() => __pbn__pet_id = null;

        private uint[] __pbn__test_results;
        [ProtoMember(2)]
        public uint[] test_results
        {
            get { return __pbn__test_results; }
            set {
                // This is a reference comparison: assigning a different array with equal contents
                // notifies, and changing elements of the current array does not. test_results has
                // no ShouldSerialize or Reset, so absence is simply a null array.
                if (Equals(__pbn__test_results, value)) return;
                __pbn__test_results = value;
                OnPropertyChanged(nameof(test_results));
            }
        }
    }
}

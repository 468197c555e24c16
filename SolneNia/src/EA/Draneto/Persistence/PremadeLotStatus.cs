/*
 * Records whether a lot is premade, keyed by a required lot id, as a protobuf-net message that
 * keeps unknown fields for rewriting.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PremadeLotStatus : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong __pbn__lot_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes the serializer write lot_id even when it is zero. The plain ulong
        /// backing field has no unset state, so lot_id has no ShouldSerialize or Reset.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong lot_id
        {
            get { return __pbn__lot_id; }
            set
            {
                if (__pbn__lot_id == value) return;
                __pbn__lot_id = value;
                OnPropertyChanged(nameof(lot_id));
            }
        }

        /// <summary>
        /// Unlike lot_id, is_premade can be absent, and the getter then returns false.
        /// </summary>
        private bool? __pbn__is_premade;
        [ProtoMember(2)]
        public bool is_premade
        {
            get { return __pbn__is_premade ?? default; }
            set {
                // Compares the backing field, so assigning false while unset stores it and the
                // field is written.
                if (__pbn__is_premade == value) return;
                __pbn__is_premade = value;
                OnPropertyChanged(nameof(is_premade));
            }
        }
        public bool ShouldSerializeis_premade() => __pbn__is_premade != null;
        public void Resetis_premade() => __pbn__is_premade = null;
    }
}

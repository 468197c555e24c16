/*
 * Carries a signed retail funds balance that is always written, plus an optional vfx_amount that
 * is written only after assignment.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetRetailFunds : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private int _available_funds;
        /// <summary>
        /// A plain int with no ZigZag data format is a two's-complement varint. A negative balance
        /// such as -1 therefore takes ten bytes on the wire, while small positive values take one
        /// or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int available_funds
        {
            get => _available_funds;
            set
            {
                var self = this;
                if (available_funds == value) return;
                _available_funds = value;
                self.OnPropertyChanged(nameof(available_funds));
            }
        }

        private int? __pbn__vfx_amount;
        /// <summary>
        /// Optional. Assigning 0 while unset stores it, so it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int vfx_amount
        {
            // When unset this reads as 0, the same as an assigned 0; only
            // ShouldSerializevfx_amount tells the two apart.
            get => __pbn__vfx_amount ?? default;
            set
            {
                var self = this;
                if (__pbn__vfx_amount == value) return;
                __pbn__vfx_amount = value;
                self.OnPropertyChanged(nameof(vfx_amount));
            }
        }
        public bool ShouldSerializevfx_amount() => __pbn__vfx_amount != null;
        public void Resetvfx_amount() => __pbn__vfx_amount = null;
    }
}

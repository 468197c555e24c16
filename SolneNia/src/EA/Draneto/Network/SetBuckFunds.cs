/*
 * Carries the funds for one bucks type. bucks_type is required and always written; the available
 * amount and the optional club and sim ids are written only once assigned. The optional fields
 * keep nullable backing values: their getters return 0 when unset, their ShouldSerialize methods
 * tell protobuf-net whether to write them, and their Reset methods return them to unset without a
 * change notification. Setters return early on an equal value.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetBuckFunds : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _bucks_type;
        /// <summary>
        /// IsRequired means 0 is still written. The setter compares through the getter, so
        /// assigning the current value, which is 0 on a new instance, raises no notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint bucks_type
        {
            get => _bucks_type;
            set
            {
                var self = this;
                if (bucks_type == value) return;
                _bucks_type = value;
                self.OnPropertyChanged(nameof(bucks_type));
            }
        }

        private uint? __pbn__available_funds;
        /// <summary>
        /// Unsigned, so it cannot carry a negative balance, unlike SetRetailFunds. Assigning 0
        /// while unset stores it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint available_funds
        {
            get => __pbn__available_funds ?? default;
            set
            {
                var self = this;
                if (__pbn__available_funds == value) return;
                __pbn__available_funds = value;
                self.OnPropertyChanged(nameof(available_funds));
            }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether field 2 is written; it is
        /// true exactly when a value has been assigned and not reset.
        /// </summary>
        public bool ShouldSerializeavailable_funds() => __pbn__available_funds != null;
        public void Resetavailable_funds() => __pbn__available_funds = null;

        private ulong? __pbn__club_id;
        /// <summary>
        /// club_id and sim_id are both optional and FixedSize. When unset they read as 0; assigning
        /// 0 to them while unset stores it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong club_id
        {
            get => __pbn__club_id ?? default;
            set
            {
                var self = this;
                if (__pbn__club_id == value) return;
                __pbn__club_id = value;
                self.OnPropertyChanged(nameof(club_id));
            }
        }
        public bool ShouldSerializeclub_id() => __pbn__club_id != null;
        public void Resetclub_id() => __pbn__club_id = null;

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                var self = this;
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                self.OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
    }
}

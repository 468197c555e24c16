/*
 * Holds one required unsigned 32-bit sort_order at protobuf field 1. Being unsigned, it cannot be
 * negative, and 0 is still written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetSortOrder : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _sort_order;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint sort_order
        {
            get { return this._sort_order; }
            // Calls OnPropertyChanged only when the order actually changes.
            set { if (this._sort_order == value) return; this._sort_order = value; this.OnPropertyChanged("sort_order"); }
        }

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

using global::System;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Threading;
using global::ProtoBuf;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class InventoryItemSortData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields this contract does not declare, so they survive a read and write round
        /// trip.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private global::System.Nullable<float> __pbn__value;
        [global::ProtoBuf.ProtoMember(1)]
        public float value
        {
            get => __pbn__value ?? default;
            set
            {
                // Compares the backing field with the setter argument, so assigning 0 while unset
                // stores it and it is written. NaN never compares equal, so it always stores and
                // notifies.
                if (this.__pbn__value == value)
                    return;
                __pbn__value = value;
                OnPropertyChanged(nameof(value));
            }
        }
        public bool ShouldSerializevalue() => __pbn__value != null;
        public void Resetvalue() => __pbn__value = null;

        private global::System.Nullable<uint> __pbn__type;
        [global::ProtoBuf.ProtoMember(2)]
        public uint type
        {
            get => __pbn__type ?? default;
            set
            {
                // Unset reads as 0; assigning 0 to an unset type stores it, so the type is written.
                if (__pbn__type == value)
                    return;
                __pbn__type = value;
                OnPropertyChanged(nameof(type));
            }
        }
        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

    }
}

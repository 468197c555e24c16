/*
 * Defines a protobuf-net message for one customer's business data. Each scalar has a nullable
 * backing field, so ShouldSerialize can tell unset from 0. Setters call OnPropertyChanged with the
 * property name only when the stored value changes.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class CustomerBusinessData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private ulong? __pbn__customer_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong customer_id
        {
            get => __pbn__customer_id ?? default(ulong);
            set
            {
                // This compares the backing field, so assigning 0 to an unset field stores it and
                // the field is present.
                if (this.__pbn__customer_id == value)
                    return;

                __pbn__customer_id = value;
                OnPropertyChanged("customer_id");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1. After Resetcustomer_id the
        /// getter still returns 0, but nothing is written.
        /// </summary>
        public bool ShouldSerializecustomer_id() => __pbn__customer_id != null;
        public void Resetcustomer_id() => __pbn__customer_id = null;
        
        private ulong[] __pbn__customer_buffs;

        /// <summary>
        /// FixedSize writes each element as 8 bytes, so a buff value of 1 costs 8 bytes rather than
        /// the 1 byte of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] customer_buffs
        {
            get => __pbn__customer_buffs;
            set
            {
                // object.Equals on arrays compares references. A new array with equal contents
                // still replaces the field and calls OnPropertyChanged, while editing elements in
                // place calls nothing.
                if (object.Equals(__pbn__customer_buffs, value))
                    return;

                __pbn__customer_buffs = value;
                OnPropertyChanged("customer_buffs");
            }
        }
        
        private ulong? __pbn__last_buff_id;
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong last_buff_id
        {
            get => __pbn__last_buff_id ?? default(ulong);
            set
            {
                if (this.__pbn__last_buff_id == value)
                    return;

                __pbn__last_buff_id = value;
                OnPropertyChanged("last_buff_id");
            }
        }
        public bool ShouldSerializelast_buff_id() => __pbn__last_buff_id != null;
        public void Resetlast_buff_id() => __pbn__last_buff_id = null;

        /// <summary>
        /// This list is get-only and created with the object, so it is never null, and adding items
        /// does not call OnPropertyChanged.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public System.Collections.Generic.List<BusinessBuffBucketTotal> buff_bucket_totals { get; } = new System.Collections.Generic.List<BusinessBuffBucketTotal>();
        
    }
}

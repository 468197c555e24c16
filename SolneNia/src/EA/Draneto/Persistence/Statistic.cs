using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContractAttribute()]
    public class Statistic : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        /// <inheritdoc />
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(global::System.Boolean createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Nullable so that "never set" stays distinct from zero; ShouldSerialize and Reset rely on
        /// this.
        /// </summary>
        private System.UInt64? __pbn__name_hash;
        private System.Single? __pbn__value;

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.UInt64 name_hash
        {
            get => this.__pbn__name_hash.GetValueOrDefault();
            // The check reads the backing field, so assigning 0 to an unset field stores it: it is
            // serialized and raises a change notification.
            set { if (this.__pbn__name_hash == value) return; this.__pbn__name_hash = value; this.OnPropertyChanged(nameof(name_hash)); }
        }
        /// <summary>Gets whether the "name_hash" property is set</summary>
        public bool ShouldSerializename_hash() => this.__pbn__name_hash != null;
        /// <summary>Resets the "name_hash" property</summary>
        public void Resetname_hash() => this.__pbn__name_hash = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Single value
        {
            get => this.__pbn__value.GetValueOrDefault();
            // As with name_hash, assigning 0 while unset stores it. A NaN never equals itself, so
            // assigning NaN always stores it and raises a notification.
            set { if (this.__pbn__value == value) return; this.__pbn__value = value; this.OnPropertyChanged(nameof(value)); }
        }
        /// <summary>Gets whether the "value" property is set</summary>
        public bool ShouldSerializevalue() => this.__pbn__value != null;
        /// <summary>Resets the "value" property</summary>
        public void Resetvalue() => this.__pbn__value = null;

        public Statistic() {}
    }
}

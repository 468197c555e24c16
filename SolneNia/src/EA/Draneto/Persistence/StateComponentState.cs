/*
 * Defines a protobuf-net message pairing two 64-bit name hashes (fields 1 and 2). Each is held in
 * a nullable backing field, so unset and 0 stay distinct. Setters call OnPropertyChanged only when
 * the stored value changes.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class StateComponentState : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__state_name_hash;
        private ulong? __pbn__value_name_hash;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong state_name_hash
        {
            get
            {
                // Unset and a stored 0 both read as 0 here. Use ShouldSerializestate_name_hash to
                // tell them apart.
                return this.__pbn__state_name_hash.GetValueOrDefault();
            }
            set
            {
                // Assigning 0 to an unset field stores it, so 0 is written.
                if (this.__pbn__state_name_hash == value)
                    return;
                this.__pbn__state_name_hash = new ulong?(value);
                this.OnPropertyChanged("state_name_hash");
            }
        }

        /// <summary>
        /// protobuf-net consults this to write field 1 only when a value, 0 included, has been
        /// stored.
        /// </summary>
        public bool ShouldSerializestate_name_hash() => this.__pbn__state_name_hash.HasValue;

        public void Resetstate_name_hash() => this.__pbn__state_name_hash = new ulong?();

        [ProtoMember(2)]
        public ulong value_name_hash
        {
            get
            {
                return this.__pbn__value_name_hash.GetValueOrDefault();
            }
            set
            {
                // The same applies here: 0 on an unset value_name_hash is stored.
                if (this.__pbn__value_name_hash == value)
                    return;
                this.__pbn__value_name_hash = new ulong?(value);
                this.OnPropertyChanged("value_name_hash");
            }
        }

        public bool ShouldSerializevalue_name_hash() => this.__pbn__value_name_hash.HasValue;

        /// <summary>
        /// After this call, value_name_hash reads 0 and field 2 is omitted. OnPropertyChanged is
        /// not raised.
        /// </summary>
        public void Resetvalue_name_hash() => this.__pbn__value_name_hash = new ulong?();
    }
}

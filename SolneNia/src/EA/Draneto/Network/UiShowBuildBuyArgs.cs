/*
 * A protobuf-net message with two optional unsigned numbers, category_tag as field 1 and pack_id
 * as field 2. Each sits in a uint?, so an unset field (null) stays distinct from an explicit 0:
 * the getters report 0 either way, but only a set field is written. The Reset methods return a
 * field to unset.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiShowBuildBuyArgs : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__category_tag;
        private uint? __pbn__pack_id;

        [ProtoMember(1)]
        public uint category_tag
        {
            get
            {
                return this.__pbn__category_tag.GetValueOrDefault();
            }
            set
            {
                var newValue = this;
                // Comparing the backing field means assigning 0 to an unset field stores it, so
                // it is sent.
                if (this.__pbn__category_tag == value)
                    return;
                this.__pbn__category_tag = new uint?(value);
                newValue.OnPropertyChanged(nameof(category_tag));
            }
        }

        /// <summary>
        /// Tests HasValue, not the number, so an explicit 0 is written while a never-set or reset
        /// tag is left out.
        /// </summary>
        public bool ShouldSerializecategory_tag()
        {
            return this.__pbn__category_tag.HasValue;
        }

        public void Resetcategory_tag()
        {
            this.__pbn__category_tag = new uint?();
        }

        [ProtoMember(2)]
        public uint pack_id
        {
            get
            {
                return this.__pbn__pack_id.GetValueOrDefault();
            }
            set
            {
                var newValue = this;
                // As with category_tag, this lifted comparison is false between null and 0, so the
                // first assignment of 0 still marks pack_id as present.
                if (this.__pbn__pack_id == value)
                    return;
                this.__pbn__pack_id = new uint?(value);
                newValue.OnPropertyChanged(nameof(pack_id));
            }
        }

        public bool ShouldSerializepack_id()
        {
            return this.__pbn__pack_id.HasValue;
        }

        public void Resetpack_id()
        {
            this.__pbn__pack_id = new uint?();
        }

        /// <summary>
        /// protobuf-net keeps wire fields this contract does not know here, creating the holder
        /// only when createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}

/*
 * Stores two object guids as a two-field protobuf-net message, with unknown fields kept through
 * IExtensible. Both fields follow one pattern. A nullable backing field marks presence, the getter
 * reads 0 when unset, the setter stores and notifies when the value changes, and Reset clears the
 * field without notifying.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ObjectFallbackData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Unlike the fixed-size ids in ObjectData, both fields here are varints, so a guid of 2^63
        /// or more takes 10 bytes.
        /// </summary>
        [ProtoMember(1)]
        public ulong guid
        {
            get
            {
                return this.__pbn__guid.GetValueOrDefault();
            }
            set
            {
                ObjectFallbackData pbn__parent = this;
                // Assigning 0 to an unset field stores it, so it is written and a notification
                // fires.
                bool flag = this.__pbn__guid == value;
                if (!flag)
                {
                    this.__pbn__guid = new ulong?(value);
                    pbn__parent.OnPropertyChanged("guid");
                }
            }
        }

        public bool ShouldSerializeguid()
        {
            return this.__pbn__guid != null;
        }

        public void Resetguid()
        {
            this.__pbn__guid = null;
        }

        [ProtoMember(2)]
        public ulong fallback_guid
        {
            get
            {
                return this.__pbn__fallback_guid.GetValueOrDefault();
            }
            set
            {
                ObjectFallbackData pbn__parent = this;
                bool flag = this.__pbn__fallback_guid == value;
                if (!flag)
                {
                    this.__pbn__fallback_guid = new ulong?(value);
                    pbn__parent.OnPropertyChanged("fallback_guid");
                }
            }
        }

        public bool ShouldSerializefallback_guid()
        {
            return this.__pbn__fallback_guid != null;
        }

        public void Resetfallback_guid()
        {
            this.__pbn__fallback_guid = null;
        }

        /// <summary>
        /// Unknown fields read from the wire are kept here and written back on save.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        private IExtension __pbn__extensionData;

        private ulong? __pbn__guid;

        private ulong? __pbn__fallback_guid;
    }
}

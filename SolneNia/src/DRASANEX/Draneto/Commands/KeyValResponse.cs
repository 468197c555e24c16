/*
 * Defines a protobuf-net message carrying an ordered list of string key and value pairs. The outer
 * message owns a read-only list that deserialization appends to. Each pair marks both strings as
 * required fields 1 and 2. Setters store a value only when it differs ordinally from the current
 * one, then call OnPropertyChanged with the property name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRASANEX.Draneto.Commands
{
    [ProtoContract]
    public class KeyValResponse : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Repeated field 1; duplicate keys are kept as separate entries because the list does no
        /// key lookup.
        /// </summary>
        [ProtoMember(1)]
        public List<KeyValResponse.KeyVal> keyvals { get; } = new List<KeyValResponse.KeyVal>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoContract]
        public class KeyVal : BRADATOProtoBuf, IExtensible
        {
            private string _key;
            private string _value;
            private IExtension __pbn__extensionData;

            [ProtoMember(1, IsRequired = true)]
            public string key
            {
                get
                {
                    return this._key;
                }
                set
                {
                    KeyValResponse.KeyVal keyVal = this;
                    // Ordinal comparison: 'Key' and 'key' count as different, so the change is
                    // stored.
                    if (string.Equals(this._key, value, System.StringComparison.Ordinal))
                        return;
                    this._key = value;
                    keyVal.OnPropertyChanged("key");
                }
            }

            /// <summary>
            /// Inside this setter value is the implicit argument, so the stored field must be
            /// reached as this._value.
            /// </summary>
            [ProtoMember(2, IsRequired = true)]
            public string value
            {
                get
                {
                    return this._value;
                }
                set
                {
                    KeyValResponse.KeyVal keyVal = this;
                    if (string.Equals(this._value, value, System.StringComparison.Ordinal))
                        return;
                    this._value = value;
                    keyVal.OnPropertyChanged("value");
                }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }
        }
    }
}

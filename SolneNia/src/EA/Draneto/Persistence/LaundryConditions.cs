/*
 * Stores one timestamp and one hash as optional protobuf-net fields. Each nullable backing field
 * records whether a value was set, and the getter reports zero when it was not. ShouldSerialize
 * tells the serializer to write the field only when it is set.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class LaundryConditions : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Unknown fields met while reading are kept here, so a later write emits them again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__timestamp;
        [ProtoMember(1)]
        public ulong timestamp
        {
            get { return __pbn__timestamp ?? default; }
            set {
                // Zero assigned to an unset timestamp is stored and written; call Resettimestamp to
                // drop a value already set.
                if (__pbn__timestamp == value) return;
                __pbn__timestamp = value;
                OnPropertyChanged(nameof(timestamp));
            }
        }
        /// <summary>
        /// Reset sets the field back to null, so it is skipped on write and reads as zero.
        /// </summary>
        public bool ShouldSerializetimestamp() => __pbn__timestamp != null;
        public void Resettimestamp() => __pbn__timestamp = null;

        private ulong? __pbn__state_value_name_hash;
        [ProtoMember(2)]
        public ulong state_value_name_hash
        {
            get { return __pbn__state_value_name_hash ?? default; }
            set {
                if (__pbn__state_value_name_hash == value) return;
                __pbn__state_value_name_hash = value;
                OnPropertyChanged(nameof(state_value_name_hash));
            }
        }
        /// <summary>
        /// Setting zero does not make this skip the field; only Resetstate_value_name_hash clears
        /// it to null.
        /// </summary>
        public bool ShouldSerializestate_value_name_hash() => __pbn__state_value_name_hash != null;
        public void Resetstate_value_name_hash() => __pbn__state_value_name_hash = null;
    }
}

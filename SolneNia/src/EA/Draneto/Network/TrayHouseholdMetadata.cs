/*
 * Carries a household record as a protobuf-net message: an optional unsigned family size and
 * pending-baby count, plus a list of per-sim metadata. Nullable backing fields keep an unset value
 * distinct from 0, and setters raise OnPropertyChanged only on a real change.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class TrayHouseholdMetadata : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Keeps wire fields with unknown tags so protobuf-net can write them back.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint? __pbn__family_size;
        private uint? __pbn__pending_babies;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint family_size
        {
            get
            {
                return __pbn__family_size ?? default(uint);
            }
            set
            {
                // Compared with the backing field, so assigning 0 to an unset field stores it: an
                // event fires and it is serialized.
                if (__pbn__family_size != value)
                {
                    __pbn__family_size = value;
                    OnPropertyChanged(nameof(family_size));
                }
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 1, so an explicitly set 0 is
        /// written.
        /// </summary>
        public bool ShouldSerializefamily_size()
        {
            return __pbn__family_size != null;
        }

        /// <summary>
        /// Clears presence without raising OnPropertyChanged.
        /// </summary>
        public void Resetfamily_size()
        {
            __pbn__family_size = null;
        }

        [ProtoMember(3)]
        public uint pending_babies
        {
            get
            {
                return __pbn__pending_babies ?? default(uint);
            }
            set
            {
                // Same presence rule as family_size.
                if (__pbn__pending_babies != value)
                {
                    __pbn__pending_babies = value;
                    OnPropertyChanged(nameof(pending_babies));
                }
            }
        }

        public bool ShouldSerializepending_babies()
        {
            return __pbn__pending_babies != null;
        }

        public void Resetpending_babies()
        {
            __pbn__pending_babies = null;
        }

        /// <summary>
        /// Read-only and created empty, so deserialization appends to it and it is never null.
        /// </summary>
        [ProtoMember(2)]
        public List<TraySimMetadata> sim_data { get; } = new();
    }
}

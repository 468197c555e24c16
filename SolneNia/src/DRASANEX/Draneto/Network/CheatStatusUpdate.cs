/*
 * Carries one optional boolean flag as protobuf field 1, remembering whether it was ever assigned
 * so that only assigned values are serialized. Real changes raise a change notification.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class CheatStatusUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        private bool? __pbn__cheats_enabled;

        /// <summary>
        /// Keeps fields not known to this message from deserialization, so they survive a round
        /// trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public bool cheats_enabled
        {
            get
            {
                return __pbn__cheats_enabled.GetValueOrDefault();
            }
            set
            {
                // Unset reads as false. Assigning false to an unset flag stores it, raises a
                // notification and marks it for serialization.
                if (__pbn__cheats_enabled != value)
                {
                    __pbn__cheats_enabled = value;
                    OnPropertyChanged("cheats_enabled");
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its name pattern to decide whether field 1 is written.
        /// </summary>
        public bool ShouldSerializecheats_enabled()
        {
            return __pbn__cheats_enabled.HasValue;
        }

        /// <summary>
        /// Returns the flag to unset without raising a notification.
        /// </summary>
        public void Resetcheats_enabled()
        {
            __pbn__cheats_enabled = null;
        }
    }
}

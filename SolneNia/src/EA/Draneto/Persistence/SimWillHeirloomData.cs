/*
 * Names the sim who inherits one object under a will: an object id paired with a recipient sim id.
 * Both are required fixed64 fields, and setters raise OnPropertyChanged only on a changed value.
 * It carries no object contents; SimWillHeirloomObjectData pairs an object id with a byte payload.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SimWillHeirloomData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _objectId;
        private ulong _recipientSimId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// IsRequired means an id of 0 is still written, so a reader sees 0 rather than a missing
        /// field.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong object_id
        {
            get
            {
                return _objectId;
            }
            set
            {
                if (_objectId != value)
                {
                    _objectId = value;
                    OnPropertyChanged("object_id");
                }
            }
        }

        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong recipient_sim_id
        {
            get
            {
                return _recipientSimId;
            }
            set
            {
                if (_recipientSimId != value)
                {
                    _recipientSimId = value;
                    OnPropertyChanged("recipient_sim_id");
                }
            }
        }
    }
}

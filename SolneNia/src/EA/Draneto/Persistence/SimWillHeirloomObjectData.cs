/*
 * Pairs an object id with a raw byte payload for that object, as a protobuf message. The id is a
 * required fixed64, the bytes go out as a length-delimited field, and the setter calls
 * OnPropertyChanged when Equals reports a different value.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SimWillHeirloomObjectData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _objectId;
        private byte[]? _objectData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize keeps the id at 8 bytes on the wire, as object_id in SimWillHeirloomData is.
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

        [ProtoMember(2, IsRequired = true)]
        public byte[]? object_data
        {
            get
            {
                return _objectData;
            }
            set
            {
                if (!Equals(_objectData, value))
                {
                    _objectData = value;
                    OnPropertyChanged("object_data");
                }
            }
        }
    }
}

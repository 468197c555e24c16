/*
 * Carries an array of ulong object ids in one protobuf message, each written as a separate tag-1
 * entry. Without DataFormat.FixedSize they are varints, unlike the fixed64 claimant ids in
 * HouseholdWillData, so small ids take fewer than 8 bytes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ObjectIdsList : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] _objectIds;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsPacked = false)]
        public ulong[]? object_id
        {
            get
            {
                return _objectIds;
            }
            set
            {
                // A new array counts as a change even if its contents match the old one.
                if (!global::System.Object.Equals(_objectIds, value))
                {
                    _objectIds = value;
                    OnPropertyChanged("object_id");
                }
            }
        }
    }
}

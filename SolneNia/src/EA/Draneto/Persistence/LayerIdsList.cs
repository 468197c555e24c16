/*
 * Carries an array of uint layer ids in one protobuf message. IsPacked = false writes each id as
 * its own tag-1 varint entry, and a null or empty array writes nothing.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class LayerIdsList : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint[] _layerIds;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsPacked = false)]
        public uint[]? layer_id
        {
            get
            {
                return _layerIds;
            }
            set
            {
                // Reference comparison: changing elements of the current array in place raises no
                // notification.
                if (!global::System.Object.Equals(_layerIds, value))
                {
                    _layerIds = value;
                    OnPropertyChanged("layer_id");
                }
            }
        }
    }
}

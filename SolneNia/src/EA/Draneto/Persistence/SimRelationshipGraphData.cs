/*
 * Persists a relationship graph as a protobuf-net message that holds a single list of nodes, which
 * starts empty and has no setter, and keeps unknown fields in the extension store.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SimRelationshipGraphData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public List<SimRelationshipNode> nodes { get; } = new List<SimRelationshipNode>();
    }
}

/*
 * Protobuf message that carries plumbbob override model keys as field 1 and keeps unknown fields
 * in its extension store.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PlumbbobSetPlumbbobOverrideModelKey : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list has no setter and starts empty, so deserialization adds into this list.
        /// </summary>
        [ProtoMember(1)]
        public List<PlumbbobOverrideModelKey> overrides { get; } = new();
    }
}

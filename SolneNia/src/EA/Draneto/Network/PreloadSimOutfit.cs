/*
 * Protobuf message whose only declared member is a list of OutfitTypeAndIndex entries in field 1.
 */
using ProtoBuf;
using System.Collections.Generic;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PreloadSimOutfit : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private IExtension __pbn__extensionData;
        /// <summary>
        /// The list is get-only and created with the instance, so it is never null. Callers add
        /// entries in place, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(1)]
        public List<OutfitTypeAndIndex> outfits { get; } = new List<OutfitTypeAndIndex>();

    }
}

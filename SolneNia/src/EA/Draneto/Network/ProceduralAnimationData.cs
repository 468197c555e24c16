/*
 * Wraps a repeated list of ProceduralControl entries as a protobuf-net message. The get-only list
 * is filled in place on read, an empty list writes nothing, and unknown fields go to the extension
 * slot.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ProceduralAnimationData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public List<ProceduralControl> controls { get; } = new List<ProceduralControl>();

        IExtension IExtensible.GetExtensionObject(
          bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}

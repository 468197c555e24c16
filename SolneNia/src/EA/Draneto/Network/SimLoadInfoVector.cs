/*
 * Wraps a repeated SimData list as field 1 of a protobuf-net message. The list is get-only and
 * created inline, so decoding fills it and it is never null.
 */
using System.Collections.Generic;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SimLoadInfoVector : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<SimData> SimLoadInfoResponse { get; } = new List<SimData>();
}

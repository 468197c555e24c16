/*
 * Holds conditional layer info entries as repeated protobuf field 1. The list is get-only and
 * starts empty, so deserialization fills it in place and it is never null.
 */
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence;

[ProtoBuf.ProtoContract()]
public class ConditionalLayerServiceData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoBuf.ProtoMember(1)]
    public List<ConditionalLayerInfo> layer_infos { get; } = new List<ConditionalLayerInfo>();
}

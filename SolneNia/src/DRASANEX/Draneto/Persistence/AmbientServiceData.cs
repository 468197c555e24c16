/*
 * Holds ambient source entries as repeated protobuf field 1. Unknown wire fields are kept in the
 * extension object, so a round trip preserves them.
 */
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence;

[ProtoBuf.ProtoContract()]
public class AmbientServiceData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoBuf.ProtoMember(1)]
    public List<AmbientSourceData> sources { get; } = new List<AmbientSourceData>();
}

/*
 * Saves a list of EnsembleData records under protobuf tag 1, in a get-only list that is never null
 * and is filled in place on load.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class EnsembleServiceData : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)] public List<EnsembleData> ensemble_datas { get; } = new();
}

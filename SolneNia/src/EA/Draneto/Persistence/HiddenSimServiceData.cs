/*
 * Saves a list of HiddenSimData records under protobuf tag 1, in a get-only list filled in place
 * on load, and keeps unrecognised fields for round trips.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class HiddenSimServiceData : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)] public List<HiddenSimData> hidden_sim_data { get; } = new();
}

/*
 * Protobuf message wrapping one list of street data entries. The list starts empty and is
 * get-only, so it is never null and is filled by adding items, and edits raise no
 * OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using
#nullable disable
SolneNia.Shared;

#nullable enable
namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableStreetService : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public List<PersistableStreetData> street_data { get; } = new List<PersistableStreetData>();
}

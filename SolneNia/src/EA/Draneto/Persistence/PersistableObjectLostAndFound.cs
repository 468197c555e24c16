/*
 * Protobuf message with two lists: object locators, and cloned-object locators marked for
 * deletion. Both lists start empty and have no setter, so they are never null and are filled by
 * adding items. Changes to them raise no OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using
#nullable disable
SolneNia.Shared;

#nullable enable
namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableObjectLostAndFound : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public List<PersistableObjectLocator> locators { get; } = new List<PersistableObjectLocator>();

    [ProtoMember(2)]
    public List<ClonedObjectsLocator> clones_to_delete { get; } = new List<ClonedObjectsLocator>();
}

/*
 * Gathers the multi-unit event state for saving: zone records, property owner records and loot
 * records, each in its own get-only list under tags 1 to 3 that loading fills in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableMultiUnitEventService : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)] public List<MultiUnitZoneEventData> zone_event_data { get; } = new();

    [ProtoMember(2)] public List<PropertyOwnerEventData> property_owner_event_data { get; } = new();

    [ProtoMember(3)] public List<MultiUnitEventLootData> event_loot_data { get; } = new();
}

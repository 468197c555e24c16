/*
 * Protobuf message whose field 1 is a list of entitlement notifications. The list starts empty and
 * has no setter, so it is filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class ViewedEntitlements : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = false)]
    public List<EntitlementNotification> viewed_entitlements { get; } = [];
}

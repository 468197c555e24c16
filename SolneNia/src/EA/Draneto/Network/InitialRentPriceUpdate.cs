/*
 * Protobuf message that carries a list of SetRentPriceData rent-price entries as field 1. The
 * getter-only list starts empty, and deserialization adds to it in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Network;

[ProtoContract]
public class InitialRentPriceUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

    [ProtoMember(1)] public List<SetRentPriceData> rent_prices { get; } = new List<SetRentPriceData>();
}

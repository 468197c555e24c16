/*
 * Wraps a repeated list of VehicleControl messages as protobuf field 1. The list is created with
 * the object and filled in place, with no change call on edits.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class VehicleData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public List<VehicleControl> controls { get; } = new List<VehicleControl>();
  }
}

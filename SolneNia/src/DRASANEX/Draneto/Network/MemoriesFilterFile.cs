/*
 * Protobuf message whose field 1 is a repeated list of MemoriesList entries; protobuf-net keeps
 * any fields it does not recognise in the extension object, so they survive re-serialization.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EA.Draneto.Network;

#nullable enable
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class MemoriesFilterFile : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<MemoriesList> lists { get; } = new List<MemoriesList>();
  }
}

/*
 * Defines a protobuf message whose field 1 is a list of strings, with unrecognised fields kept in
 * extension data.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class BillingClientRequest : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public List<string> item_guid { get; } = new List<string>();

    /// <summary>
    /// The extension store is created only when createIfMissing asks for it.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

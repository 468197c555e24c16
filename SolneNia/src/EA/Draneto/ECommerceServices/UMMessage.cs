/*
 * Defines a protobuf-net message whose field 1 repeats nested AttributeList messages. Each
 * AttributeList repeats strings in its own field 1, so the whole message is a list of string
 * lists. Both lists are get-only and built with their objects, so items are added in place, and
 * neither list raises change notifications.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.ECommerceServices
{
  [ProtoContract]
  public class UMMessage : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public 
    #nullable disable
    List<UMMessage.AttributeList> messages { get; } = new List<UMMessage.AttributeList>();

    [ProtoContract]
    public class AttributeList : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
      private IExtension __pbn__extensionData;

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      }

      [ProtoMember(1)]
      public List<string> attributes { get; } = new List<string>();
    }
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

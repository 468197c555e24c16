/*
 * Defines a persisted protobuf-net message holding a repeated field 1 of UiDialogMessage items.
 * The list is get-only and created with the object, so it is filled in place and is never null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class NotificationSaveData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public 
    #nullable disable
    List<EA.Draneto.Network.UiDialogMessage> game_notification { get; } = new List<EA.Draneto.Network.UiDialogMessage>();
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Defines a protobuf message whose only field, number 1, is a repeated uint list named slots,
 * which reads as null until it is assigned.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable IDE1006, IDE0060
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SetDisabledSlots : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint[] __pbn__slots;

    [ProtoMember(1)]
    public uint[] slots
    {
      get => __pbn__slots;
      set
      {
        // object.Equals compares array references, so in-place edits raise no notification, while
        // assigning a new array with equal contents does.
        if (object.Equals(__pbn__slots, value)) return;
        __pbn__slots = value;
        OnPropertyChanged();
      }
    }

  }
}

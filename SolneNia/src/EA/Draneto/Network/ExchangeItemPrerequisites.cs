/*
 * Defines a protobuf-net message that holds one repeated ulong field, item, as an array, plus an
 * extension object that keeps unknown wire fields.
 */
using ProtoBuf;
using System;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeItemPrerequisites : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong[] __pbn__item;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong[] item
    {
      get
      {
        return this.__pbn__item;
      }
      set
      {
        // Compares array references. There is no Reset method, so assigning null is how item is
        // cleared.
        if (object.Equals(this.__pbn__item, value))
          return;
        this.__pbn__item = value;
        this.OnPropertyChanged("item");
      }
    }
  }
}

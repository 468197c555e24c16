/*
 * Defines a protobuf-net message with one optional unsigned 64-bit key in field 1. The key has a
 * nullable backing field, so set and unset values stay distinct. Reading an unset key gives 0,
 * ShouldSerializekey keeps it out of output, and Resetkey returns it to unset without raising a
 * change notification.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.ECommerceServices
{
  [ProtoContract]
  public class RefreshFeatureParams : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__key;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong key
    {
      get
      {
        ulong? pbNkey = this.__pbn__key;
        return pbNkey.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 while unset stores it, so the key is written; only ShouldSerializekey tells
        // the two apart.
        if (this.__pbn__key == value)
          return;
        this.__pbn__key = new ulong?(value);
        // Raised only after the stored value has actually changed.
        this.OnPropertyChanged(nameof (key));
      }
    }

    public bool ShouldSerializekey() => this.__pbn__key.HasValue;

    public void Resetkey() => this.__pbn__key = new ulong?();
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Holds a recipe's cost in one kind of bucks as a protobuf-net contract. bucks_type is required
 * and always written, while amount is optional, reads 0 when unset and is written only once
 * stored. Both setters call OnPropertyChanged only on a change.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class RecipeBucksCostData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint __pbn__bucks_type;
    private uint? __pbn__amount;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public uint bucks_type
    {
      get => this.__pbn__bucks_type;
      set
      {
        RecipeBucksCostData recipeBucksCostData = this;
        // The int casts keep uint equality exact; a bucks_type of 0 is still written because the
        // member is required.
        if ((int) this.__pbn__bucks_type == (int) value)
          return;
        this.__pbn__bucks_type = value;
        recipeBucksCostData.OnPropertyChanged(nameof (bucks_type));
      }
    }

    [ProtoMember(2)]
    public uint amount
    {
      get => this.__pbn__amount ?? 0U;
      set
      {
        RecipeBucksCostData recipeBucksCostData = this;
        // Compares the backing field, so setting 0 on an unset amount stores it and it is written.
        // The int casts keep equality exact for any uint.
        if ((int?) this.__pbn__amount == (int) value)
          return;
        this.__pbn__amount = new uint?(value);
        recipeBucksCostData.OnPropertyChanged(nameof (amount));
      }
    }

    public bool ShouldSerializeamount() => this.__pbn__amount.HasValue;

    /// <summary>
    /// Afterwards amount reads 0 and is omitted, with no OnPropertyChanged call even if it held,
    /// for example, 50.
    /// </summary>
    public void Resetamount() => this.__pbn__amount = new uint?();
  }
}

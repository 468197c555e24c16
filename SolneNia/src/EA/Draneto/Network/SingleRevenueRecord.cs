/*
 * Represents one protobuf revenue entry with a type, a count and a signed profit, read and written
 * by protobuf-net. Every field follows one pattern: a nullable backing field marks presence, the
 * getter substitutes 0 when unset, the ShouldSerialize method lets protobuf-net skip unset fields,
 * and the Reset method clears the mark. Setters store and notify only when the value or its
 * presence changes.
 */
using global::ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SingleRevenueRecord : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__revenue_type;
    private uint? __pbn__count;
    private int? __pbn__profit;

    IExtension IExtensible.GetExtensionObject(
      bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint revenue_type
    {
      get => this.__pbn__revenue_type ?? 0U;
      set
      {
        SingleRevenueRecord self = this;
        uint? revenueType = self.__pbn__revenue_type;
        uint num = value;
        // Example: if revenue_type already holds 3, assigning 3 makes both tests true and the
        // setter returns without an event; assigning 4 stores it and notifies.
        if ((revenueType.GetValueOrDefault() == num ? (revenueType.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__revenue_type = new uint?(value);
        self.OnPropertyChanged(nameof (revenue_type));
      }
    }

    public bool ShouldSerializerevenue_type() => this.__pbn__revenue_type.HasValue;

    public void Resetrevenue_type() => this.__pbn__revenue_type = new uint?();

    [ProtoMember(2)]
    public uint count
    {
      get => this.__pbn__count ?? 0U;
      set
      {
        SingleRevenueRecord self = this;
        uint? count = self.__pbn__count;
        uint num = value;
        if ((count.GetValueOrDefault() == num ? (count.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__count = new uint?(value);
        self.OnPropertyChanged(nameof (count));
      }
    }

    public bool ShouldSerializecount() => this.__pbn__count.HasValue;

    public void Resetcount() => this.__pbn__count = new uint?();

    /// <summary>
    /// With the default varint format, a negative profit such as -5 is sign-extended and takes ten
    /// bytes on the wire.
    /// </summary>
    [ProtoMember(3)]
    public int profit
    {
      get => this.__pbn__profit ?? 0;
      set
      {
        SingleRevenueRecord self = this;
        int? profit = self.__pbn__profit;
        int num = value;
        // Assigning 0 to an unset field stores it, so a change event fires and it is written.
        if ((profit.GetValueOrDefault() == num ? (profit.HasValue ? 1 : 0) : 0) != 0)
          return;
        self.__pbn__profit = new int?(value);
        self.OnPropertyChanged(nameof (profit));
      }
    }

    public bool ShouldSerializeprofit() => this.__pbn__profit.HasValue;

    public void Resetprofit() => this.__pbn__profit = new int?();
  }
}

/*
 * Carries a venue key, a lot id and a world id as optional protobuf fields 1 to 3. Each is
 * nullable-backed, so only assigned fields are written and unset ones read as 0.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class VenueUpdateRequest : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__venue_key;
	private uint? __pbn__lot_id;
	private uint? __pbn__world_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize makes venue_key go out as fixed64, always eight bytes, while lot_id and world_id
    /// use variable-length varints, so ids under 128 cost one byte and ids under 16384 cost two.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong venue_key
    {
      get
      {
        return (this.__pbn__venue_key ?? 0UL)!;
      }
      set
      {
        ulong? nullable1 = this.__pbn__venue_key;
        ulong num = value;
        // Compares the backing field, so assigning 0 to an unset key stores it.
        if (nullable1.GetValueOrDefault() == num & nullable1.HasValue)
          return;
        __pbn__venue_key = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializevenue_key() => this.__pbn__venue_key.HasValue;

    public void Resetvenue_key() => this.__pbn__venue_key = new ulong?();

    [ProtoMember(2)]
    public uint lot_id
    {
      get
      {
        return (this.__pbn__lot_id ?? 0U)!;
      }
      set
      {
        uint? nullable1 = this.__pbn__lot_id;
        uint num = value;
        // The int casts keep the bits, so equality stays exact: 3000000000 compares as -1294967296
        // on both sides.
        if ((int) nullable1.GetValueOrDefault() == (int) num & nullable1.HasValue)
          return;
        __pbn__lot_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializelot_id() => this.__pbn__lot_id.HasValue;

    public void Resetlot_id() => this.__pbn__lot_id = new uint?();

    [ProtoMember(3)]
    public uint world_id
    {
      get
      {
        // An unset world_id reads as 0, the same as an explicit 0, and ShouldSerializeworld_id
        // tells them apart.
        return (this.__pbn__world_id ?? 0U)!;
      }
      set
      {
        uint? nullable1 = this.__pbn__world_id;
        uint num = value;
        if ((int) nullable1.GetValueOrDefault() == (int) num & nullable1.HasValue)
          return;
        __pbn__world_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializeworld_id() => this.__pbn__world_id.HasValue;

    /// <summary>
    /// Clears without a change call, and the next serialization omits world_id.
    /// </summary>
    public void Resetworld_id() => this.__pbn__world_id = new uint?();
  }
}

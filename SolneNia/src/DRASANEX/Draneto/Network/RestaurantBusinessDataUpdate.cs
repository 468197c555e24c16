/*
 * Carries a restaurant's choices for one zone as a protobuf-net message: the zone id, the chosen
 * ingredient and advertising values, and whether the ingredient is unlocked. Each value sits in a
 * nullable field, and the ShouldSerialize methods write only fields that were assigned. Setters
 * call OnPropertyChanged only when the stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace DRASANEX.Draneto.Network
{
	/// <summary>
	/// Unset numeric and bool fields read as 0 or false and are omitted from the wire; assigning a
	/// field its default value still marks it set.
	/// </summary>
	[ProtoContract]
	public class RestaurantBusinessDataUpdate : BRADATOProtoBuf, IExtensible
	{
    /// <summary>
    /// Keeps fields with unknown tags so they survive reading and writing again. It is created
    /// lazily through the explicit GetExtensionObject.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private uint? __pbn__ingredient_chosen;
    private bool? __pbn__is_ingredient_unlocked;
    private uint? __pbn__advertising_chosen;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize writes zone_id as a fixed 8-byte field rather than a varint, so every id costs 8
    /// bytes and the other side must read tag 1 as fixed64.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
      get => this.__pbn__zone_id ?? 0UL;
      set
      {
        if (this.__pbn__zone_id == value)
          return;
        this.__pbn__zone_id = new ulong?(value);
        this.OnPropertyChanged(nameof (zone_id));
      }
    }

    /// <summary>
    /// Resetzone_id returns the field to unset, so it reads 0 and is skipped when writing. It
    /// raises no OnPropertyChanged.
    /// </summary>
    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2)]
    public uint ingredient_chosen
    {
      get => this.__pbn__ingredient_chosen ?? 0U;
      set
      {
        // Comparing the backing field means 0 on an unset field is stored and raises a
        // notification.
        if (this.__pbn__ingredient_chosen == value)
          return;
        this.__pbn__ingredient_chosen = new uint?(value);
        this.OnPropertyChanged(nameof (ingredient_chosen));
      }
    }

    public bool ShouldSerializeingredient_chosen() => this.__pbn__ingredient_chosen.HasValue;

    public void Resetingredient_chosen() => this.__pbn__ingredient_chosen = new uint?();

    [ProtoMember(3)]
    public bool is_ingredient_unlocked
    {
      get => this.__pbn__is_ingredient_unlocked ?? false;
      set
      {
        // Same rule: false while unset is stored.
        if (this.__pbn__is_ingredient_unlocked == value)
          return;
        this.__pbn__is_ingredient_unlocked = new bool?(value);
        this.OnPropertyChanged(nameof (is_ingredient_unlocked));
      }
    }

    public bool ShouldSerializeis_ingredient_unlocked() => this.__pbn__is_ingredient_unlocked.HasValue;

    public void Resetis_ingredient_unlocked() => this.__pbn__is_ingredient_unlocked = new bool?();

    [ProtoMember(4)]
    public uint advertising_chosen
    {
      get => this.__pbn__advertising_chosen ?? 0U;
      set
      {
        if (this.__pbn__advertising_chosen == value)
          return;
        this.__pbn__advertising_chosen = new uint?(value);
        this.OnPropertyChanged(nameof (advertising_chosen));
      }
    }

    /// <summary>
    /// For example, on a new instance, advertising_chosen = 3 makes this true and tag 4 is written.
    /// Resetadvertising_chosen then reads 0 again and writes nothing for tag 4.
    /// </summary>
    public bool ShouldSerializeadvertising_chosen() => this.__pbn__advertising_chosen.HasValue;

    public void Resetadvertising_chosen() => this.__pbn__advertising_chosen = new uint?();
  }
}

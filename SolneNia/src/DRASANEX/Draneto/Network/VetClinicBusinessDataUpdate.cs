/*
 * Carries a vet clinic's choices for one zone as a protobuf-net message, laid out like the
 * restaurant update but with quality fields in place of ingredient ones. Each field is a nullable
 * value that reads as 0 or false while unset. It is written only once assigned and returns to
 * unset through its Reset method. Setters call OnPropertyChanged only when the stored value
 * differs.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class VetClinicBusinessDataUpdate : BRADATOProtoBuf, IExtensible
	{
    /// <summary>
    /// Keeps fields with unknown tags so they are carried through when the message is written
    /// again.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private uint? __pbn__advertising_chosen;
    private bool? __pbn__is_quality_unlocked;
    private uint? __pbn__quality_chosen;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Tag 1 uses fixed64 encoding, 8 bytes whatever the id, matching zone_id in the other update
    /// messages.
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

    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    /// <summary>
    /// Clearing returns the getter to 0 and stops tag 1 from being written, without a change
    /// notification.
    /// </summary>
    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2)]
    public uint advertising_chosen
    {
      get => this.__pbn__advertising_chosen ?? 0U;
      set
      {
        // An unset field reads as 0; assigning 0 first still stores it and ShouldSerialize turns
        // true.
        if (this.__pbn__advertising_chosen == value)
          return;
        this.__pbn__advertising_chosen = new uint?(value);
        this.OnPropertyChanged(nameof (advertising_chosen));
      }
    }

    public bool ShouldSerializeadvertising_chosen() => this.__pbn__advertising_chosen.HasValue;

    public void Resetadvertising_chosen() => this.__pbn__advertising_chosen = new uint?();

    [ProtoMember(3)]
    public bool is_quality_unlocked
    {
      get => this.__pbn__is_quality_unlocked ?? false;
      set
      {
        // False while unset is stored, so the flag is written.
        if (this.__pbn__is_quality_unlocked == value)
          return;
        this.__pbn__is_quality_unlocked = new bool?(value);
        this.OnPropertyChanged(nameof (is_quality_unlocked));
      }
    }

    public bool ShouldSerializeis_quality_unlocked() => this.__pbn__is_quality_unlocked.HasValue;

    public void Resetis_quality_unlocked() => this.__pbn__is_quality_unlocked = new bool?();

    /// <summary>
    /// Tags 2 to 4 use the default varint encoding, so small values such as quality_chosen = 2 take
    /// one byte after the tag.
    /// </summary>
    [ProtoMember(4)]
    public uint quality_chosen
    {
      get => this.__pbn__quality_chosen ?? 0U;
      set
      {
        if (this.__pbn__quality_chosen == value)
          return;
        this.__pbn__quality_chosen = new uint?(value);
        this.OnPropertyChanged(nameof (quality_chosen));
      }
    }

    /// <summary>
    /// quality_chosen is stored and written independently of is_quality_unlocked; the class
    /// enforces no link between the two.
    /// </summary>
    public bool ShouldSerializequality_chosen() => this.__pbn__quality_chosen.HasValue;

    public void Resetquality_chosen() => this.__pbn__quality_chosen = new uint?();
  }
}

/*
 * Carries review results for one zone as a protobuf-net message: a fixed64 zone id, a float score,
 * an int review count and a list of ReviewIconData. The scalars use nullable backing fields with
 * ShouldSerialize and Reset methods, so only assigned ones are written. The icon list is created
 * with the instance, and each element goes out as its own tag-4 entry.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class ReviewDataUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private List<ReviewIconData> _icons = new List<ReviewIconData>();
    private float? __pbn__score;
    private int? __pbn__review_count;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
      // Assigning 0 while unset stores it, so the field is set.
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

    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2)]
    public float score
    {
      get => this.__pbn__score ?? 0.0f;
      set
      {
        // Widening float to double is exact, so this acts as a plain float comparison. NaN never
        // equals itself, so assigning NaN always stores and calls OnPropertyChanged again.
        if ((double?) this.__pbn__score == (double) value)
          return;
        this.__pbn__score = new float?(value);
        this.OnPropertyChanged(nameof (score));
      }
    }

    public bool ShouldSerializescore() => this.__pbn__score.HasValue;

    public void Resetscore() => this.__pbn__score = new float?();

    [ProtoMember(3)]
    public int review_count
    {
      get => this.__pbn__review_count ?? 0;
      set
      {
        if (this.__pbn__review_count == value)
          return;
        this.__pbn__review_count = new int?(value);
        this.OnPropertyChanged(nameof (review_count));
      }
    }

    public bool ShouldSerializereview_count() => this.__pbn__review_count.HasValue;

    public void Resetreview_count() => this.__pbn__review_count = new int?();

    /// <summary>
    /// There is no setter, so callers and deserialization fill the list made with the instance.
    /// Adding or removing icons raises no OnPropertyChanged.
    /// </summary>
    [ProtoMember(4)]
    public List<ReviewIconData> icons => this._icons;
  }
}

/*
 * Describes one exchange item as a protobuf-net message: ids, type, flags, creator, tray metadata,
 * a feed id and type, a quantity and a timestamp. Each scalar and string field sits in a nullable
 * or reference backing field, so it can be unset. The getters then report a default value and the
 * ShouldSerialize methods report false. Setters store the value and call OnPropertyChanged only
 * when the backing value changes, while the Reset methods clear to unset without notifying. Fields
 * read from data that are not declared here are kept in the extension slot.
 */
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class UiExchangeArgs : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Kept so that undeclared fields survive a read followed by a later write of the same object.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// ulong and uint fields use TwosComplement, the plain varint encoding, so an explicitly set 0
    /// still costs a tag and one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      // Callers that need to know whether item_id was present must use ShouldSerializeitem_id,
      // because the getter returns 0 both when unset and when 0 was received.
      get { return __pbn__item_id ?? default(ulong); }
      // Compares the backing field, so assigning 0 while unset stores it and it is written. The
      // same holds for every nullable scalar in this class.
      set { if (this.__pbn__item_id == value) return; this.__pbn__item_id = value; this.OnPropertyChanged("item_id"); }
    }
    public bool ShouldSerializeitem_id() => __pbn__item_id != null;
    public void Resetitem_id() => __pbn__item_id = null;
    private ulong? __pbn__item_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
    public ExchangeItemTypes item_type
    {
      // Unset reads as EXCHANGE_INVALIDTYPE, matching the DefaultValue attribute, so without
      // ShouldSerializeitem_type that value cannot be told apart from an absent field.
      get { return __pbn__item_type ?? ExchangeItemTypes.EXCHANGE_INVALIDTYPE; }
      set { if (this.__pbn__item_type == value) return; this.__pbn__item_type = value; this.OnPropertyChanged("item_type"); }
    }
    public bool ShouldSerializeitem_type() => __pbn__item_type != null;
    public void Resetitem_type() => __pbn__item_type = null;
    private ExchangeItemTypes? __pbn__item_type;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_favorite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_favorite
    {
      get { return __pbn__is_favorite ?? default(bool); }
      set { if (this.__pbn__is_favorite == value) return; this.__pbn__is_favorite = value; this.OnPropertyChanged("is_favorite"); }
    }
    public bool ShouldSerializeis_favorite() => __pbn__is_favorite != null;
    public void Resetis_favorite() => __pbn__is_favorite = null;
    private bool? __pbn__is_favorite;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"creator_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong creator_id
    {
      get { return __pbn__creator_id ?? default(ulong); }
      set { if (this.__pbn__creator_id == value) return; this.__pbn__creator_id = value; this.OnPropertyChanged("creator_id"); }
    }
    public bool ShouldSerializecreator_id() => __pbn__creator_id != null;
    public void Resetcreator_id() => __pbn__creator_id = null;
    private ulong? __pbn__creator_id;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"creator_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string creator_name
    {
      // Unset reads as ""; assigning null to a set field clears it and notifies, while
      // Resetcreator_name clears it silently.
      get { return __pbn__creator_name ?? ""; }
      set { if (string.Equals(this.__pbn__creator_name, value, global::System.StringComparison.Ordinal)) return; this.__pbn__creator_name = value; this.OnPropertyChanged("creator_name"); }
    }
    public bool ShouldSerializecreator_name() => __pbn__creator_name != null;
    public void Resetcreator_name() => __pbn__creator_name = null;
    private string __pbn__creator_name;

    /// <summary>
    /// item_data has no ShouldSerialize pair; it is written whenever it is non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TrayMetadata item_data
    {
      get { return __pbn__item_data; }
      set { if (object.Equals(this.__pbn__item_data, value)) return; this.__pbn__item_data = value; this.OnPropertyChanged("item_data"); }
    }
    private TrayMetadata __pbn__item_data;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"feed_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] feed_id
    {
      get { return __pbn__feed_id; }
      // object.Equals on arrays compares references, so assigning a distinct array with the same
      // bytes still stores it and notifies, while changing bytes inside the stored array does
      // neither. The array is stored as given, not copied, so later changes made by the caller
      // show up here.
      set { if (object.Equals(this.feed_id, value)) return; this.__pbn__feed_id = value; this.OnPropertyChanged("feed_id"); }
    }
    /// <summary>
    /// A non-null empty array counts as set and is written as a zero-length field.
    /// </summary>
    public bool ShouldSerializefeed_id() => __pbn__feed_id != null;
    public void Resetfeed_id() => __pbn__feed_id = null;
    private byte[] __pbn__feed_id;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"feed_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SocialFeedItemType.SFI_ITEM_DOWNLOADED)]
    public SocialFeedItemType feed_type
    {
      // Unset reads as SFI_ITEM_DOWNLOADED rather than an invalid value, so the getter alone
      // cannot tell a downloaded-item feed type from an absent one.
      get { return __pbn__feed_type ?? SocialFeedItemType.SFI_ITEM_DOWNLOADED; }
      set { if (this.__pbn__feed_type == value) return; this.__pbn__feed_type = value; this.OnPropertyChanged("feed_type"); }
    }
    public bool ShouldSerializefeed_type() => __pbn__feed_type != null;
    public void Resetfeed_type() => __pbn__feed_type = null;
    private SocialFeedItemType? __pbn__feed_type;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint quantity
    {
      get { return __pbn__quantity ?? default(uint); }
      set { if (this.__pbn__quantity == value) return; this.__pbn__quantity = value; this.OnPropertyChanged("quantity"); }
    }
    public bool ShouldSerializequantity() => __pbn__quantity != null;
    public void Resetquantity() => __pbn__quantity = null;
    private uint? __pbn__quantity;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return __pbn__timestamp ?? default(ulong); }
      set { if (this.__pbn__timestamp == value) return; this.__pbn__timestamp = value; this.OnPropertyChanged("timestamp"); }
    }
    public bool ShouldSerializetimestamp() => __pbn__timestamp != null;
    public void Resettimestamp() => __pbn__timestamp = null;
    private ulong? __pbn__timestamp;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"is_maxis_curated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_maxis_curated
    {
      get { return __pbn__is_maxis_curated ?? default(bool); }
      set { if (this.__pbn__is_maxis_curated == value) return; this.__pbn__is_maxis_curated = value; this.OnPropertyChanged("is_maxis_curated"); }
    }
    public bool ShouldSerializeis_maxis_curated() => __pbn__is_maxis_curated != null;
    public void Resetis_maxis_curated() => __pbn__is_maxis_curated = null;
    private bool? __pbn__is_maxis_curated;
  }
}

/*
 * Defines protobuf-net message contracts for several kinds of picker row and for an odd-job picker
 * that carries a list of odd-job rows; each row type nests a PickerBaseRowData at member 1 and
 * adds its own fields. Every scalar field lives in a nullable backing field, so "never set" stays
 * distinct from "set to the default". The getter maps unset to a fixed default. The setter stores
 * the value and calls OnPropertyChanged with the property name unless the stored nullable already
 * equals it. A ShouldSerialize/Reset pair per field lets protobuf-net write only fields that were
 * set. Reference-typed members have no such pair and compare with object.Equals before storing,
 * and each type keeps an IExtensible field where protobuf-net can hold fields that have no member
 * here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// Row for an object picker, with contract members numbered 1 to 17; its ulong ids use the default
/// varint encoding, unlike the fixed-size ids in OutfitPickerRowData and PurchasePickerRowData.
/// </summary>
[ProtoContract]
public class ObjectPickerRowData : BRADATOProtoBuf, IExtensible
{
  /// <summary>
  /// Holds data for fields that map to no member of this type; it stays null until
  /// GetExtensionObject creates it.
  /// </summary>
  private IExtension __pbn__extensionData;
  /// <summary>
  /// Reference-typed, so null is its only unset state and it has neither a nullable wrapper nor a
  /// ShouldSerialize/Reset pair.
  /// </summary>
  private PickerBaseRowData baseData;
  /// <summary>
  /// Nullable so that a field never assigned can be told apart from one assigned 0; HasValue is
  /// what ShouldSerializeobject_id reports and what Resetobject_id clears.
  /// </summary>
  private ulong? __pbn__object_id;
  private ulong? __pbn__def_id;
  private uint? __pbn__count;
  private LocalizedString rarityText;
  private bool? __pbn__use_catalog_product_thumbnails;
  private LocalizedString secondRarityText;
  private IconInfo flairIcon;
  private uint? __pbn__object_picker_style;
  private uint? __pbn__cost;
  private uint? __pbn__discounted_cost;
  private bool? __pbn__use_cas_catalog_product_thumbnails;
  private uint? __pbn__cas_catalog_gender;
  private ulong? __pbn__owner_sim_id;
  private bool? __pbn__is_new;
  private ulong? __pbn__target_sim_id;

  
  /// <summary>
  /// Marked IsRequired, as base_data also is in OutfitPickerRowData, PurchasePickerRowData and
  /// LotPickerRowData; in OddJobPickerRowData it is not.
  /// </summary>
  [ProtoMember(1, IsRequired = true)]
  public PickerBaseRowData base_data
  {
    get
    {
      return this.baseData;
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      // object.Equals returns true for two nulls, so assigning null to an unset base_data returns
      // here without notifying; for a non-null current value, PickerBaseRowData's Equals decides.
      if (object.Equals((object) this.baseData, (object) value))
        return;
      this.baseData = value;
      // The field is written before OnPropertyChanged runs, so any code reached through that call
      // that reads base_data sees the new value.
      btsLocal.OnPropertyChanged(nameof (base_data));
    }
  }

  [ProtoMember(2)]
  public ulong object_id
  {
    get
    {
      ulong? objectId = this.__pbn__object_id;
      // Unset reads 0, so a getter result of 0 does not show whether the field was assigned;
      // ShouldSerializeobject_id does.
      return !objectId.HasValue ? 0UL : objectId.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      // The comparison is against the backing field, not the getter's value. Assigning the default
      // to an unset field therefore stores it. For example, on a fresh row `object_id = 0` stores 0
      // and notifies, as `object_id = 7` stores 7 and notifies.
      if (this.__pbn__object_id == value)
        return;
      this.__pbn__object_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (object_id));
    }
  }

  /// <summary>
  /// protobuf-net finds ShouldSerialize{member} by name and writes the field only when this returns
  /// true. A field explicitly set to any value, the default included, is written.
  /// </summary>
  public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

  
  public void Resetobject_id() => this.__pbn__object_id = new ulong?();

  
  [ProtoMember(3)]
  public ulong def_id
  {
    get
    {
      ulong? defId = this.__pbn__def_id;
      return !defId.HasValue ? 0UL : defId.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__def_id == value)
        return;
      this.__pbn__def_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (def_id));
    }
  }

  public bool ShouldSerializedef_id() => this.__pbn__def_id.HasValue;

  
  public void Resetdef_id() => this.__pbn__def_id = new ulong?();

  
  [ProtoMember(4)]
  public uint count
  {
    get
    {
      uint? count = this.__pbn__count;
      return !count.HasValue ? 0U : count.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      // For example, assigning count = 3 twice notifies only on the first assignment, because the
      // second finds 3 already stored and returns.
      if (this.__pbn__count == value)
        return;
      this.__pbn__count = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (count));
    }
  }

  public bool ShouldSerializecount() => this.__pbn__count.HasValue;

  
  public void Resetcount() => this.__pbn__count = new uint?();

  
  [ProtoMember(5)]
  public LocalizedString rarity_text
  {
    get
    {
      return this.rarityText;
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      // LocalizedString's own Equals decides what counts as a change; an equal but distinct
      // instance is not stored, so the old instance is kept.
      if (object.Equals((object) this.rarityText, (object) value))
        return;
      this.rarityText = value;
      btsLocal.OnPropertyChanged(nameof (rarity_text));
    }
  }

  [ProtoMember(6)]
  [DefaultValue(true)]
  public bool use_catalog_product_thumbnails
  {
    get
    {
      bool? productThumbnails = this.__pbn__use_catalog_product_thumbnails;
      // Unset reads true, matching DefaultValue(true); this is the only bool in
      // ObjectPickerRowData whose unset getter value is true.
      return !productThumbnails.HasValue || productThumbnails.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      // On a fresh row, assigning true is stored, although the getter already reads true; it is
      // then written explicitly.
      if (this.__pbn__use_catalog_product_thumbnails == value)
        return;
      this.__pbn__use_catalog_product_thumbnails = new bool?(value);
      btsLocal.OnPropertyChanged(nameof (use_catalog_product_thumbnails));
    }
  }

  public bool ShouldSerializeuse_catalog_product_thumbnails()
  {
    return this.__pbn__use_catalog_product_thumbnails.HasValue;
  }

  
  public void Resetuse_catalog_product_thumbnails()
  {
    // Clears the stored flag without calling OnPropertyChanged: after
    // use_catalog_product_thumbnails = false, calling this makes the getter read true again with
    // no notification.
    this.__pbn__use_catalog_product_thumbnails = new bool?();
  }

  
  [ProtoMember(7)]
  public LocalizedString second_rarity_text
  {
    get
    {
      return this.secondRarityText;
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (object.Equals((object) this.secondRarityText, (object) value))
        return;
      this.secondRarityText = value;
      btsLocal.OnPropertyChanged(nameof (second_rarity_text));
    }
  }

  
  [ProtoMember(8)]
  public IconInfo flair_icon
  {
    get
    {
      return this.flairIcon;
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (object.Equals((object) this.flairIcon, (object) value))
        return;
      this.flairIcon = value;
      btsLocal.OnPropertyChanged(nameof (flair_icon));
    }
  }

  [ProtoMember(9)]
  public uint object_picker_style
  {
    get
    {
      uint? pickerStyle = this.__pbn__object_picker_style;
      return !pickerStyle.HasValue ? 0U : pickerStyle.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__object_picker_style == value)
        return;
      this.__pbn__object_picker_style = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (object_picker_style));
    }
  }

  public bool ShouldSerializeobject_picker_style()
  {
    return this.__pbn__object_picker_style.HasValue;
  }

  
  public void Resetobject_picker_style() => this.__pbn__object_picker_style = new uint?();

  
  [ProtoMember(10)]
  public uint cost
  {
    get
    {
      uint? cost = this.__pbn__cost;
      return !cost.HasValue ? 0U : cost.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__cost == value)
        return;
      this.__pbn__cost = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (cost));
    }
  }

  public bool ShouldSerializecost() => this.__pbn__cost.HasValue;

  
  /// <summary>
  /// With cost 5 stored, calling this drops the getter to 0 and turns ShouldSerializecost false,
  /// yet no OnPropertyChanged runs; every Reset method in these types works this way.
  /// </summary>
  public void Resetcost() => this.__pbn__cost = new uint?();

  
  [ProtoMember(11)]
  public uint discounted_cost
  {
    get
    {
      uint? discountedCost = this.__pbn__discounted_cost;
      return !discountedCost.HasValue ? 0U : discountedCost.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__discounted_cost == value)
        return;
      this.__pbn__discounted_cost = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (discounted_cost));
    }
  }

  public bool ShouldSerializediscounted_cost()
  {
    return this.__pbn__discounted_cost.HasValue;
  }

  
  public void Resetdiscounted_cost() => this.__pbn__discounted_cost = new uint?();

  
  [ProtoMember(12)]
  [DefaultValue(false)]
  public bool use_cas_catalog_product_thumbnails
  {
    get
    {
      bool? productThumbnails = this.__pbn__use_cas_catalog_product_thumbnails;
      // Unset reads false here, whereas use_catalog_product_thumbnails at member 6 reads true when
      // unset; the two flags have separate backing fields and neither getter consults the other.
      return productThumbnails.HasValue && productThumbnails.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__use_cas_catalog_product_thumbnails == value)
        return;
      this.__pbn__use_cas_catalog_product_thumbnails = new bool?(value);
      btsLocal.OnPropertyChanged(nameof (use_cas_catalog_product_thumbnails));
    }
  }

  public bool ShouldSerializeuse_cas_catalog_product_thumbnails()
  {
    return this.__pbn__use_cas_catalog_product_thumbnails.HasValue;
  }

  
  public void Resetuse_cas_catalog_product_thumbnails()
  {
    this.__pbn__use_cas_catalog_product_thumbnails = new bool?();
  }

  
  [ProtoMember(13)]
  public uint cas_catalog_gender
  {
    get
    {
      uint? catasCatalogGender = this.__pbn__cas_catalog_gender;
      return !catasCatalogGender.HasValue ? 0U : catasCatalogGender.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__cas_catalog_gender == value)
        return;
      this.__pbn__cas_catalog_gender = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (cas_catalog_gender));
    }
  }

  public bool ShouldSerializecas_catalog_gender() => this.__pbn__cas_catalog_gender.HasValue;

  
  public void Resetcas_catalog_gender() => this.__pbn__cas_catalog_gender = new uint?();

  
  /// <summary>
  /// Get-only and created with the row, so it is never null; protobuf-net fills this same list when
  /// reading, and adding or removing items calls no OnPropertyChanged because there is no setter.
  /// </summary>
  [ProtoMember(14)]
  public List<ResourceKey> slot_types { get; } = new List<ResourceKey>();

  
  [ProtoMember(15)]
  public ulong owner_sim_id
  {
    get
    {
      ulong? ownerSimId = this.__pbn__owner_sim_id;
      return !ownerSimId.HasValue ? 0UL : ownerSimId.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__owner_sim_id == value)
        return;
      this.__pbn__owner_sim_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (owner_sim_id));
    }
  }

  public bool ShouldSerializeowner_sim_id() => this.__pbn__owner_sim_id.HasValue;

  
  public void Resetowner_sim_id() => this.__pbn__owner_sim_id = new ulong?();

  
  [ProtoMember(16)]
  public bool is_new
  {
    get
    {
      bool? isNew = this.__pbn__is_new;
      // On a fresh row is_new reads false and ShouldSerializeis_new is false; after is_new = false
      // it still reads false, but ShouldSerializeis_new becomes true.
      return isNew.HasValue && isNew.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__is_new == value)
        return;
      this.__pbn__is_new = new bool?(value);
      btsLocal.OnPropertyChanged(nameof (is_new));
    }
  }

  public bool ShouldSerializeis_new() => this.__pbn__is_new.HasValue;

  
  public void Resetis_new() => this.__pbn__is_new = new bool?();

  
  [ProtoMember(17)]
  public ulong target_sim_id
  {
    get
    {
      ulong? targetSimId = this.__pbn__target_sim_id;
      return !targetSimId.HasValue ? 0UL : targetSimId.GetValueOrDefault();
    }
    set
    {
      ObjectPickerRowData btsLocal = this;
      if (this.__pbn__target_sim_id == value)
        return;
      this.__pbn__target_sim_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (target_sim_id));
    }
  }

  public bool ShouldSerializetarget_sim_id() => this.__pbn__target_sim_id.HasValue;

  
  public void Resettarget_sim_id() => this.__pbn__target_sim_id = new ulong?();

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    // Passes the field by ref so that Extensible can create the extension object and store it
    // there when createIfMissing is true.
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

/// <summary>
/// Row naming an outfit by the values in members 2 to 4, using the same nullable-field pattern as
/// ObjectPickerRowData.
/// </summary>
[ProtoContract]
public class OutfitPickerRowData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private PickerBaseRowData baseData;
  private ulong? __pbn__outfit_sim_id;
  private uint? __pbn__outfit_category;
  private uint? __pbn__outfit_index;

  
  [ProtoMember(1, IsRequired = true)]
  public PickerBaseRowData base_data
  {
    get
    {
      return this.baseData;
    }
    set
    {
      OutfitPickerRowData btsLocal = this;
      if (object.Equals((object) this.baseData, (object) value))
        return;
      this.baseData = value;
      btsLocal.OnPropertyChanged(nameof (base_data));
    }
  }

  /// <summary>
  /// FixedSize writes this ulong as eight bytes whatever its value instead of as a varint, so a
  /// reader must expect the fixed64 wire type for member 2.
  /// </summary>
  [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
  public ulong outfit_sim_id
  {
    get
    {
      ulong? outfitSimId = this.__pbn__outfit_sim_id;
      return !outfitSimId.HasValue ? 0UL : outfitSimId.GetValueOrDefault();
    }
    set
    {
      OutfitPickerRowData btsLocal = this;
      if (this.__pbn__outfit_sim_id == value)
        return;
      this.__pbn__outfit_sim_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (outfit_sim_id));
    }
  }

  public bool ShouldSerializeoutfit_sim_id() => this.__pbn__outfit_sim_id.HasValue;

  
  public void Resetoutfit_sim_id() => this.__pbn__outfit_sim_id = new ulong?();

  
  [ProtoMember(3)]
  public uint outfit_category
  {
    get
    {
      uint? outfitCategory = this.__pbn__outfit_category;
      return !outfitCategory.HasValue ? 0U : outfitCategory.GetValueOrDefault();
    }
    set
    {
      OutfitPickerRowData btsLocal = this;
      if (this.__pbn__outfit_category == value)
        return;
      this.__pbn__outfit_category = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (outfit_category));
    }
  }

  public bool ShouldSerializeoutfit_category() => this.__pbn__outfit_category.HasValue;

  
  public void Resetoutfit_category() => this.__pbn__outfit_category = new uint?();

  
  [ProtoMember(4)]
  public uint outfit_index
  {
    get
    {
      uint? outfitIndex = this.__pbn__outfit_index;
      // Unset reads 0, the same as an explicit index 0; only ShouldSerializeoutfit_index tells the
      // two apart.
      return !outfitIndex.HasValue ? 0U : outfitIndex.GetValueOrDefault();
    }
    set
    {
      OutfitPickerRowData btsLocal = this;
      if (this.__pbn__outfit_index == value)
        return;
      this.__pbn__outfit_index = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (outfit_index));
    }
  }

  public bool ShouldSerializeoutfit_index() => this.__pbn__outfit_index.HasValue;

  
  public void Resetoutfit_index() => this.__pbn__outfit_index = new uint?();

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

/// <summary>
/// Row for a purchase picker. Unlike the other rows, it has signed ints whose unset value is -1
/// (num_available, custom_price, prediscounted_price) and an array member.
/// </summary>
[ProtoContract]
public class PurchasePickerRowData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private PickerBaseRowData baseData;
  private ulong? __pbn__def_id;
  private uint? __pbn__num_owned;
  /// <summary>
  /// Array held by reference; the tag_list setter compares references only.
  /// </summary>
  private uint[] tagList;
  private int? __pbn__num_available;
  private ulong? __pbn__object_id;
  private int? __pbn__custom_price;
  private bool? __pbn__is_discounted;
  private int? __pbn__prediscounted_price;
  private LocalizedString fashionTrend;

  
  [ProtoMember(1, IsRequired = true)]
  public PickerBaseRowData base_data
  {
    get
    {
      return this.baseData;
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (object.Equals((object) this.baseData, (object) value))
        return;
      this.baseData = value;
      btsLocal.OnPropertyChanged(nameof (base_data));
    }
  }

  [ProtoMember(2)]
  public ulong def_id
  {
    get
    {
      ulong? defId = this.__pbn__def_id;
      return !defId.HasValue ? 0UL : defId.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__def_id == value)
        return;
      this.__pbn__def_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (def_id));
    }
  }

  public bool ShouldSerializedef_id() => this.__pbn__def_id.HasValue;

  
  public void Resetdef_id() => this.__pbn__def_id = new ulong?();

  
  [ProtoMember(3)]
  public uint num_owned
  {
    get
    {
      uint? numOwned = this.__pbn__num_owned;
      // Unset reads 0; nothing in this type relates num_owned to num_available, and each is set
      // and reset on its own.
      return !numOwned.HasValue ? 0U : numOwned.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__num_owned == value)
        return;
      this.__pbn__num_owned = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (num_owned));
    }
  }

  public bool ShouldSerializenum_owned() => this.__pbn__num_owned.HasValue;

  
  public void Resetnum_owned() => this.__pbn__num_owned = new uint?();

  
  [ProtoMember(4)]
  public uint[] tag_list
  {
    get
    {
      return this.tagList;
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      // object.Equals on two arrays compares references, so assigning a new array with the same
      // elements still stores it and notifies, while changing elements of the current array in
      // place calls no OnPropertyChanged.
      if (object.Equals((object) this.tagList, (object) value))
        return;
      this.tagList = value;
      btsLocal.OnPropertyChanged(nameof (tag_list));
    }
  }

  /// <summary>
  /// An unset field reads -1. For example, a fresh row reads -1; assigning -1 or 5 stores that
  /// value, and Resetnum_available makes the field unset again, reading -1.
  /// </summary>
  [ProtoMember(5)]
  [DefaultValue(-1)]
  public int num_available
  {
    get
    {
      int? numAvailable = this.__pbn__num_available;
      return !numAvailable.HasValue ? -1 : numAvailable.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__num_available == value)
        return;
      this.__pbn__num_available = new int?(value);
      btsLocal.OnPropertyChanged(nameof (num_available));
    }
  }

  public bool ShouldSerializenum_available() => this.__pbn__num_available.HasValue;

  
  public void Resetnum_available() => this.__pbn__num_available = new int?();

  
  /// <summary>
  /// FixedSize here, whereas ObjectPickerRowData.object_id is varint-encoded, so the same id value
  /// takes eight bytes in this message but a variable length in that one.
  /// </summary>
  [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
  public ulong object_id
  {
    get
    {
      ulong? objectId = this.__pbn__object_id;
      return !objectId.HasValue ? 0UL : objectId.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__object_id == value)
        return;
      this.__pbn__object_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (object_id));
    }
  }

  
  public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

  
  public void Resetobject_id() => this.__pbn__object_id = new ulong?();

  
  [ProtoMember(7)]
  [DefaultValue(-1)]
  public int custom_price
  {
    get
    {
      int? customPrice = this.__pbn__custom_price;
      // As with num_available, -1 is both the unset reading and a storable value: after
      // custom_price = -1 the getter still reads -1, but ShouldSerializecustom_price turns true,
      // and only that method distinguishes the cases.
      return !customPrice.HasValue ? -1 : customPrice.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__custom_price == value)
        return;
      this.__pbn__custom_price = new int?(value);
      btsLocal.OnPropertyChanged(nameof (custom_price));
    }
  }

  public bool ShouldSerializecustom_price() => this.__pbn__custom_price.HasValue;

  
  public void Resetcustom_price() => this.__pbn__custom_price = new int?();

  
  [ProtoMember(8)]
  [DefaultValue(false)]
  public bool is_discounted
  {
    get
    {
      bool? isDiscounted = this.__pbn__is_discounted;
      // Unset reads false; no code in this type ties is_discounted to prediscounted_price or
      // custom_price.
      return isDiscounted.HasValue && isDiscounted.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__is_discounted == value)
        return;
      this.__pbn__is_discounted = new bool?(value);
      btsLocal.OnPropertyChanged(nameof (is_discounted));
    }
  }

  public bool ShouldSerializeis_discounted() => this.__pbn__is_discounted.HasValue;

  
  public void Resetis_discounted() => this.__pbn__is_discounted = new bool?();

  
  /// <summary>
  /// An unset field reads -1. Assigning -1 to an unset field stores it.
  /// </summary>
  [ProtoMember(9)]
  [DefaultValue(-1)]
  public int prediscounted_price
  {
    get
    {
      int? prediscountedPrice = this.__pbn__prediscounted_price;
      return !prediscountedPrice.HasValue ? -1 : prediscountedPrice.GetValueOrDefault();
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (this.__pbn__prediscounted_price == value)
        return;
      this.__pbn__prediscounted_price = new int?(value);
      btsLocal.OnPropertyChanged(nameof (prediscounted_price));
    }
  }

  public bool ShouldSerializeprediscounted_price() => this.__pbn__prediscounted_price.HasValue;

  
  public void Resetprediscounted_price() => this.__pbn__prediscounted_price = new int?();

  
  [ProtoMember(10)]
  public LocalizedString fashion_trend
  {
    get
    {
      return this.fashionTrend;
    }
    set
    {
      PurchasePickerRowData btsLocal = this;
      if (object.Equals((object) this.fashionTrend, (object) value))
        return;
      this.fashionTrend = value;
      btsLocal.OnPropertyChanged(nameof (fashion_trend));
    }
  }

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

/// <summary>
/// Row for a lot picker: base data plus one nested LotInfoItem, both reference-typed, so it has no
/// nullable fields and no ShouldSerialize/Reset methods.
/// </summary>
[ProtoContract]
public class LotPickerRowData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private PickerBaseRowData baseData;
  private LotInfoItem lotInfoItem;

  
  [ProtoMember(1, IsRequired = true)]
  public PickerBaseRowData base_data
  {
    get
    {
      return this.baseData;
    }
    set
    {
      LotPickerRowData btsLocal = this;
      if (object.Equals((object) this.baseData, (object) value))
        return;
      this.baseData = value;
      btsLocal.OnPropertyChanged(nameof (base_data));
    }
  }

  [ProtoMember(2)]
  public LotInfoItem lot_info_item
  {
    get
    {
      return this.lotInfoItem;
    }
    set
    {
      LotPickerRowData btsLocal = this;
      // Null is accepted and stored like any other value; object.Equals treats null against
      // non-null as a change, so clearing a set item notifies.
      if (object.Equals((object) this.lotInfoItem, (object) value))
        return;
      this.lotInfoItem = value;
      btsLocal.OnPropertyChanged(nameof (lot_info_item));
    }
  }

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

/// <summary>
/// Row for an odd-job picker, held by OddJobPickerData in its row_data list; apart from
/// customer_id, all its members are reference-typed.
/// </summary>
[ProtoContract]
public class OddJobPickerRowData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private PickerBaseRowData baseData;
  private ulong? __pbn__customer_id;
  private LocalizedString customerDescription;
  private LocalizedString tipTitle;
  private IconInfo tipIcon;
  private IconInfo customerThumbnailOverride;
  private IconInfo customerBackground;
  private LocalizedString customerName;

  
  /// <summary>
  /// Unlike base_data in the other row types, this member carries no IsRequired flag.
  /// </summary>
  [ProtoMember(1)]
  public PickerBaseRowData base_data
  {
    get
    {
      return this.baseData;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.baseData, (object) value))
        return;
      this.baseData = value;
      btsLocal.OnPropertyChanged(nameof (base_data));
    }
  }

  [ProtoMember(2)]
  public ulong customer_id
  {
    get
    {
      ulong? customerId = this.__pbn__customer_id;
      return !customerId.HasValue ? 0UL : customerId.GetValueOrDefault();
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (this.__pbn__customer_id == value)
        return;
      this.__pbn__customer_id = new ulong?(value);
      btsLocal.OnPropertyChanged(nameof (customer_id));
    }
  }

  public bool ShouldSerializecustomer_id() => this.__pbn__customer_id.HasValue;

  
  public void Resetcustomer_id() => this.__pbn__customer_id = new ulong?();

  
  [ProtoMember(3)]
  public LocalizedString customer_description
  {
    get
    {
      return this.customerDescription;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.customerDescription, (object) value))
        return;
      this.customerDescription = value;
      btsLocal.OnPropertyChanged(nameof (customer_description));
    }
  }

  
  [ProtoMember(4)]
  public LocalizedString tip_title
  {
    get
    {
      return this.tipTitle;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.tipTitle, (object) value))
        return;
      this.tipTitle = value;
      btsLocal.OnPropertyChanged(nameof (tip_title));
    }
  }

  
  [ProtoMember(5)]
  public IconInfo tip_icon
  {
    get
    {
      return this.tipIcon;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.tipIcon, (object) value))
        return;
      this.tipIcon = value;
      btsLocal.OnPropertyChanged(nameof (tip_icon));
    }
  }

  
  [ProtoMember(6)]
  public IconInfo customer_thumbnail_override
  {
    get
    {
      return this.customerThumbnailOverride;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      // Each IconInfo member has its own field and notification name, so assigning one IconInfo
      // instance to both tip_icon and customer_thumbnail_override stores two references to the
      // same object.
      if (object.Equals((object) this.customerThumbnailOverride, (object) value))
        return;
      this.customerThumbnailOverride = value;
      btsLocal.OnPropertyChanged(nameof (customer_thumbnail_override));
    }
  }

  
  [ProtoMember(7)]
  public IconInfo customer_background
  {
    get
    {
      return this.customerBackground;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.customerBackground, (object) value))
        return;
      this.customerBackground = value;
      btsLocal.OnPropertyChanged(nameof (customer_background));
    }
  }

  [ProtoMember(8)]
  public LocalizedString customer_name
  {
    get
    {
      return this.customerName;
    }
    set
    {
      OddJobPickerRowData btsLocal = this;
      if (object.Equals((object) this.customerName, (object) value))
        return;
      this.customerName = value;
      btsLocal.OnPropertyChanged(nameof (customer_name));
    }
  }

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

/// <summary>
/// Top-level odd-job picker message: a repeated list of OddJobPickerRowData at member 1, plus a
/// picker-wide star ranking, a background resource key and a flag for hiding the rating.
/// </summary>
[ProtoContract]
public class OddJobPickerData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private uint? __pbn__star_ranking;
  private ResourceKey pickerBackground;
  private bool? __pbn__hide_star_rating;

  
  /// <summary>
  /// Get-only and never null; rows are added to this list rather than assigned, and each element is
  /// written as a nested OddJobPickerRowData message under member 1.
  /// </summary>
  [ProtoMember(1)]
  public List<OddJobPickerRowData> row_data { get; } = new List<OddJobPickerRowData>();

  [ProtoMember(2)]
  public uint star_ranking
  {
    get
    {
      uint? starRanking = this.__pbn__star_ranking;
      // Unset reads 0, which is also a storable ranking; ShouldSerializestar_ranking separates the
      // two. No range is enforced, so any uint is stored.
      return !starRanking.HasValue ? 0U : starRanking.GetValueOrDefault();
    }
    set
    {
      OddJobPickerData btsLocal = this;
      if (this.__pbn__star_ranking == value)
        return;
      this.__pbn__star_ranking = new uint?(value);
      btsLocal.OnPropertyChanged(nameof (star_ranking));
    }
  }

  public bool ShouldSerializestar_ranking() => this.__pbn__star_ranking.HasValue;

  
  public void Resetstar_ranking() => this.__pbn__star_ranking = new uint?();

  
  [ProtoMember(3)]
  public ResourceKey picker_background
  {
    get
    {
      return this.pickerBackground;
    }
    set
    {
      OddJobPickerData btsLocal = this;
      // picker_background has no ShouldSerialize/Reset pair and is compared through object.Equals
      // like the other non-nullable members.
      if (object.Equals((object) this.pickerBackground, (object) value))
        return;
      this.pickerBackground = value;
      btsLocal.OnPropertyChanged(nameof (picker_background));
    }
  }

  /// <summary>
  /// This property carries no DefaultValue attribute, but the getter still reads false when unset;
  /// assigning false to a fresh instance stores it.
  /// </summary>
  [ProtoMember(4)]
  public bool hide_star_rating
  {
    get
    {
      bool? hideStarRating = this.__pbn__hide_star_rating;
      return hideStarRating.HasValue && hideStarRating.GetValueOrDefault();
    }
    set
    {
      OddJobPickerData btsLocal = this;
      if (this.__pbn__hide_star_rating == value)
        return;
      this.__pbn__hide_star_rating = new bool?(value);
      btsLocal.OnPropertyChanged(nameof (hide_star_rating));
    }
  }

  public bool ShouldSerializehide_star_rating() => this.__pbn__hide_star_rating.HasValue;

  
  public void Resethide_star_rating() => this.__pbn__hide_star_rating = new bool?();

  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    // Same lazily created extension storage as in the row types, kept per OddJobPickerData
    // instance and separate from each row's own extension field.
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}

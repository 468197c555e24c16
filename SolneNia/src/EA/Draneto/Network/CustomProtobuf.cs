/*
 * Defines protobuf-net message contracts that carry the data for several picker dialogs: recipe,
 * sim, object, outfit, purchase, lot and dropdown pickers, plus a category and a filter entry
 * type. Most optional scalars are stored in a nullable backing field, so the class can tell "never
 * set" apart from "set to the default". The getter turns an unset field into a default, and the
 * setter stores a value and calls the inherited OnPropertyChanged with the property name. The
 * matching ShouldSerializeX and ResetX methods follow protobuf-net naming conventions: the
 * serializer asks ShouldSerializeX whether to write the field, and ResetX returns it to the unset
 * state. Each class keeps an extension object, so fields the contract does not declare are kept
 * through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// Message for the recipe picker: columns, rows, a skill id, a column sort order and three display
/// flags. The two flags that default to true read as true until assigned.
/// </summary>
[ProtoContract]
public class RecipePickerData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Lazily created holder for wire fields with tags this contract does not declare; only
	/// GetExtensionObject touches it.
	/// </summary>
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Get-only and created with the instance, so it is never null, and the serializer adds decoded
	/// items to this list rather than assigning a new one.
	/// </summary>
	[ProtoMember(1)]
	public List<PickerColumn> column_list { get; } = new List<PickerColumn>();

	[ProtoMember(2)]
	public List<RecipePickerRowData> row_data { get; } = new List<RecipePickerRowData>();

	/// <summary>
	/// Reads 0 while unset, but is written only after a value has been assigned, 0 included, as
	/// ShouldSerializeskill_id shows.
	/// </summary>
	[ProtoMember(3)]
	public ulong skill_id
	{
		get
		{
			// GetValueOrDefault maps the unset state to 0, so a reader cannot tell 0 from absent;
			// use ShouldSerializeskill_id for that.
			return this.__pbn__skill_id.GetValueOrDefault();
		}
		set
		{
			RecipePickerData recipePickerData = this;
			// The setter compares the backing field, not the getter. Assigning the default to an
			// unset property therefore stores it, so the value is serialized.
			if (__pbn__skill_id != value)
			{
				__pbn__skill_id = value;
				recipePickerData.OnPropertyChanged("skill_id");
			}
		}
	}

	private ulong? __pbn__skill_id;

	/// <summary>
	/// Arrays do not override Equals, so object.Equals compares references here: assigning a new
	/// array with identical contents counts as a change and calls OnPropertyChanged. Changing
	/// elements in place calls nothing.
	/// </summary>
	[ProtoMember(4)]
	public uint[] column_sort_list
	{
		get
		{
			return __pbn__column_sort_list;
		}
		set
		{
			RecipePickerData recipePickerData = this;
			// Null and null compare equal, so assigning null to an unset field neither stores nor
			// notifies.
			if (!object.Equals(__pbn__column_sort_list, value))
			{
				__pbn__column_sort_list = value;
				recipePickerData.OnPropertyChanged("column_sort_list");
			}
		}
	}

	private uint[] __pbn__column_sort_list;

	/// <summary>
	/// The literal true in the getter must match the DefaultValue attribute, because an absent
	/// field is decoded as unset and then read through this getter.
	/// </summary>
	[ProtoMember(5)]
	[DefaultValue(true)]
	public bool display_ingredient_check
	{
		get
		{
			// Example: a fresh instance reads true and ShouldSerialize returns false; after
			// assigning false the getter returns false and the field is written.
			bool? nullable = __pbn__display_ingredient_check;
			if (!nullable.HasValue)
			{
				return true;
			}
			return nullable.GetValueOrDefault();
		}
		set
		{
			RecipePickerData recipePickerData = this;
			// The getter reads true while unset; setting true on a fresh instance stores it, so it
			// is written to the message.
			if (__pbn__display_ingredient_check != value)
			{
				__pbn__display_ingredient_check = value;
				recipePickerData.OnPropertyChanged("display_ingredient_check");
			}
		}
	}

	private bool? __pbn__display_ingredient_check;

	[ProtoMember(6)]
	[DefaultValue(true)]
	public bool display_funds
	{
		get
		{
			bool? nullable = __pbn__display_funds;
			if (!nullable.HasValue)
			{
				return true;
			}
			return nullable.GetValueOrDefault();
		}
		set
		{
			RecipePickerData recipePickerData = this;
			if (__pbn__display_funds != value)
			{
				__pbn__display_funds = value;
				recipePickerData.OnPropertyChanged("display_funds");
			}
		}
	}

	private bool? __pbn__display_funds;

	/// <summary>
	/// Unlike the two flags above, this flag reads false while unset, which matches both its
	/// attribute and GetValueOrDefault.
	/// </summary>
	[ProtoMember(7)]
	[DefaultValue(false)]
	public bool display_prepped_ingredient_check
	{
		get
		{
			return __pbn__display_prepped_ingredient_check.GetValueOrDefault();
		}
		set
		{
			RecipePickerData recipePickerData = this;
			if (__pbn__display_prepped_ingredient_check != value)
			{
				__pbn__display_prepped_ingredient_check = value;
				recipePickerData.OnPropertyChanged("display_prepped_ingredient_check");
			}
		}
	}

	private bool? __pbn__display_prepped_ingredient_check;

	/// <summary>
	/// Explicit interface method called by protobuf-net; with createIfMissing false it can return
	/// null while no unknown fields have been seen.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Presence test, not a value test: it returns true after any assignment, including 0, and
	/// false again only after Resetskill_id.
	/// </summary>
	public bool ShouldSerializeskill_id()
	{
		return __pbn__skill_id.HasValue;
	}

	/// <summary>
	/// Clears presence without calling OnPropertyChanged, so listeners are not told that the value
	/// read back has changed.
	/// </summary>
	public void Resetskill_id()
	{
		__pbn__skill_id = null;
	}

	public bool ShouldSerializedisplay_ingredient_check()
	{
		// True once a value has been assigned or read, true included.
		return __pbn__display_ingredient_check.HasValue;
	}

	public void Resetdisplay_ingredient_check()
	{
		__pbn__display_ingredient_check = null;
	}

	public bool ShouldSerializedisplay_funds()
	{
		return __pbn__display_funds.HasValue;
	}

	public void Resetdisplay_funds()
	{
		__pbn__display_funds = null;
	}

	public bool ShouldSerializedisplay_prepped_ingredient_check()
	{
		return __pbn__display_prepped_ingredient_check.HasValue;
	}

	public void Resetdisplay_prepped_ingredient_check()
	{
		__pbn__display_prepped_ingredient_check = null;
	}
}

/// <summary>
/// Message for the sim picker: rows, a name-visibility flag, club building info, relationship data
/// and grid layout settings. Tag numbers run 1, 2, 3, 11, 15, 12, 13, 14 in declaration order; the
/// wire uses the numbers, not the order of the members.
/// </summary>
[ProtoContract]
public class SimPickerData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Get-only list that is never null; decoded rows are added to it.
	/// </summary>
	[ProtoMember(1)]
	public List<SimPickerRowData> row_data { get; } = new List<SimPickerRowData>();


	/// <summary>
	/// Reads true until assigned, so a message without this field shows names.
	/// </summary>
	[ProtoMember(2)]
	[DefaultValue(true)]
	public bool should_show_names
	{
		get
		{
			bool? nullable = __pbn__should_show_names;
			if (!nullable.HasValue)
			{
				return true;
			}
			return nullable.GetValueOrDefault();
		}
		set
		{
			SimPickerData simPickerData = this;
			if (__pbn__should_show_names != value)
			{
				__pbn__should_show_names = value;
				simPickerData.OnPropertyChanged("should_show_names");
			}
		}
	}

	private bool? __pbn__should_show_names;

	/// <summary>
	/// Reference-typed member with no nullable wrapper; a null value means absent.
	/// </summary>
	[ProtoMember(3)]
	public ClubBuildingInfo club_building_info
	{
		get
		{
			return __pbn__club_building_info;
		}
		set
		{
			SimPickerData simPickerData = this;
			// Change detection relies on ClubBuildingInfo's own Equals.
			if (!object.Equals(__pbn__club_building_info, value))
			{
				__pbn__club_building_info = value;
				simPickerData.OnPropertyChanged("club_building_info");
			}
		}
	}

	private ClubBuildingInfo __pbn__club_building_info;

	/// <summary>
	/// Tag 11 is this field's identity on the wire; renumbering it breaks agreement with peers that
	/// use the same contract.
	/// </summary>
	[ProtoMember(11)]
	public uint[] rel_bit_collection_ids
	{
		get
		{
			return __pbn__rel_bit_collection_ids;
		}
		set
		{
			SimPickerData simPickerData = this;
			// Reference comparison, as with the other array members: an equal-content copy still
			// counts as a change.
			if (!object.Equals(__pbn__rel_bit_collection_ids, value))
			{
				__pbn__rel_bit_collection_ids = value;
				simPickerData.OnPropertyChanged("rel_bit_collection_ids");
			}
		}
	}

	private uint[] __pbn__rel_bit_collection_ids;

	/// <summary>
	/// Tag 15 even though it is declared before tags 12 to 14; the list is get-only and decoded
	/// items are added to it.
	/// </summary>
	[ProtoMember(15)]
	public List<RelationshipUpdate> override_owner_relationships { get; } = new List<RelationshipUpdate>();


	/// <summary>
	/// Unset reads as 3, not 0, so the attribute and the getter literal must both stay 3u.
	/// Assigning 3 or 0 to a fresh instance is stored and serialized.
	/// </summary>
	[ProtoMember(12)]
	[DefaultValue(3u)]
	public uint column_count
	{
		get
		{
			uint? nullable = __pbn__column_count;
			if (!nullable.HasValue)
			{
				return 3u;
			}
			return nullable.GetValueOrDefault();
		}
		set
		{
			SimPickerData simPickerData = this;
			if (__pbn__column_count != value)
			{
				__pbn__column_count = value;
				simPickerData.OnPropertyChanged("column_count");
			}
		}
	}

	private uint? __pbn__column_count;

	/// <summary>
	/// DefaultValue(0u) and GetValueOrDefault agree, so unset and 0 read the same; only
	/// ShouldSerializecell_type tells them apart.
	/// </summary>
	[ProtoMember(13)]
	[DefaultValue(0u)]
	public uint cell_type
	{
		get
		{
			return __pbn__cell_type.GetValueOrDefault();
		}
		set
		{
			SimPickerData simPickerData = this;
			if (__pbn__cell_type != value)
			{
				__pbn__cell_type = value;
				simPickerData.OnPropertyChanged("cell_type");
			}
		}
	}

	private uint? __pbn__cell_type;

	/// <summary>
	/// No DefaultValue attribute is present; the getter yields false while unset.
	/// </summary>
	[ProtoMember(14)]
	public bool display_filter
	{
		get
		{
			return __pbn__display_filter.GetValueOrDefault();
		}
		set
		{
			SimPickerData simPickerData = this;
			if (__pbn__display_filter != value)
			{
				__pbn__display_filter = value;
				simPickerData.OnPropertyChanged("display_filter");
			}
		}
	}

	private bool? __pbn__display_filter;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Presence check: the field is written only when the backing field holds a value.
	/// </summary>
	public bool ShouldSerializeshould_show_names()
	{
		return __pbn__should_show_names.HasValue;
	}

	public void Resetshould_show_names()
	{
		__pbn__should_show_names = null;
	}

	/// <summary>
	/// Example: a fresh instance returns false here and column_count reads 3; after assigning 5 it
	/// returns true; after Resetcolumn_count it is false and the getter reads 3 again.
	/// </summary>
	public bool ShouldSerializecolumn_count()
	{
		return __pbn__column_count.HasValue;
	}

	public void Resetcolumn_count()
	{
		__pbn__column_count = null;
	}

	public bool ShouldSerializecell_type()
	{
		return __pbn__cell_type.HasValue;
	}

	public void Resetcell_type()
	{
		__pbn__cell_type = null;
	}

	public bool ShouldSerializedisplay_filter()
	{
		return __pbn__display_filter.HasValue;
	}

	public void Resetdisplay_filter()
	{
		__pbn__display_filter = null;
	}
}

/// <summary>
/// Message for the object picker: its rows and a column count.
/// </summary>
[ProtoContract]
public class ObjectPickerData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	[ProtoMember(1)]
	public List<ObjectPickerRowData> row_data { get; } = new List<ObjectPickerRowData>();


	/// <summary>
	/// Reads 0 while unset; presence is tracked separately by ShouldSerializenum_columns.
	/// </summary>
	[ProtoMember(2)]
	public uint num_columns
	{
		get
		{
			return __pbn__num_columns.GetValueOrDefault();
		}
		set
		{
			ObjectPickerData objectPickerData = this;
			// A lifted comparison of nullable against non-null is true when the field is unset, so
			// the first assignment of any value, 0 included, stores it and notifies.
			if (__pbn__num_columns != value)
			{
				__pbn__num_columns = value;
				objectPickerData.OnPropertyChanged("num_columns");
			}
		}
	}

	private uint? __pbn__num_columns;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	public bool ShouldSerializenum_columns()
	{
		return __pbn__num_columns.HasValue;
	}

	public void Resetnum_columns()
	{
		__pbn__num_columns = null;
	}
}

/// <summary>
/// Message for the outfit picker: rows, the kind of thumbnail to draw and a category filter array.
/// </summary>
[ProtoContract]
public class OutfitPickerData : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Values 1 and 2 are the wire numbers; no member is defined for 0.
	/// </summary>
	[ProtoContract]
	public enum ObjectPickerThumbnailType
	{
		SIM_INFO = 1,
		MANNEQUIN = 2
	}

	private IExtension __pbn__extensionData;

	/// <summary>
	/// Get-only and never null; decoded rows are added to it.
	/// </summary>
	[ProtoMember(1)]
	public List<OutfitPickerRowData> row_data { get; } = new List<OutfitPickerRowData>();


	/// <summary>
	/// SIM_INFO is both the attribute default and the unset result. Setting SIM_INFO on a fresh
	/// instance stores it, so it is serialized.
	/// </summary>
	[ProtoMember(2)]
	[DefaultValue(ObjectPickerThumbnailType.SIM_INFO)]
	public ObjectPickerThumbnailType thumbnail_type
	{
		get
		{
			// An unset field reads SIM_INFO rather than default(enum), which is 0 and would have
			// no named member.
			ObjectPickerThumbnailType? nullable = __pbn__thumbnail_type;
			if (!nullable.HasValue)
			{
				return ObjectPickerThumbnailType.SIM_INFO;
			}
			return nullable.GetValueOrDefault();
		}
		set
		{
			OutfitPickerData outfitPickerData = this;
			if (__pbn__thumbnail_type != value)
			{
				__pbn__thumbnail_type = value;
				outfitPickerData.OnPropertyChanged("thumbnail_type");
			}
		}
	}

	private ObjectPickerThumbnailType? __pbn__thumbnail_type;

	/// <summary>
	/// A null array means no filters were sent; the array is stored by reference.
	/// </summary>
	[ProtoMember(3)]
	public uint[] outfit_category_filters
	{
		get
		{
			return __pbn__outfit_category_filters;
		}
		set
		{
			OutfitPickerData outfitPickerData = this;
			if (!object.Equals(__pbn__outfit_category_filters, value))
			{
				__pbn__outfit_category_filters = value;
				outfitPickerData.OnPropertyChanged("outfit_category_filters");
			}
		}
	}

	private uint[] __pbn__outfit_category_filters;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Lets a SIM_INFO that was assigned explicitly be written, while an untouched field is left
	/// out.
	/// </summary>
	public bool ShouldSerializethumbnail_type()
	{
		return __pbn__thumbnail_type.HasValue;
	}

	public void Resetthumbnail_type()
	{
		__pbn__thumbnail_type = null;
	}
}

/// <summary>
/// Message for the purchase picker: rows, categories, two object ids, display flags, selection
/// limits, subtotal text and cost, and a delivery method.
/// </summary>
[ProtoContract]
public class PurchasePickerData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	[ProtoMember(1)]
	public List<PurchasePickerRowData> row_data { get; } = new List<PurchasePickerRowData>();


	/// <summary>
	/// FixedSize writes this ulong as eight bytes instead of a varint; a peer must use the same
	/// format for tag 2.
	/// </summary>
	[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
	public ulong object_id
	{
		get
		{
			return __pbn__object_id.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			// The first assignment of 0 stores it, and the id is then written as eight zero bytes.
			if (__pbn__object_id != value)
			{
				__pbn__object_id = value;
				purchasePickerData.OnPropertyChanged("object_id");
			}
		}
	}

	private ulong? __pbn__object_id;

	[ProtoMember(3)]
	public bool show_description
	{
		get
		{
			return __pbn__show_description.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__show_description != value)
			{
				__pbn__show_description = value;
				purchasePickerData.OnPropertyChanged("show_description");
			}
		}
	}

	private bool? __pbn__show_description;

	/// <summary>
	/// Category entries, each a PurchasePickerCategory; the list is get-only and never null.
	/// </summary>
	[ProtoMember(5)]
	public List<PurchasePickerCategory> categories { get; } = new List<PurchasePickerCategory>();


	/// <summary>
	/// Fixed 64-bit encoding like object_id, under tag 6.
	/// </summary>
	[ProtoMember(6, DataFormat = DataFormat.FixedSize)]
	public ulong inventory_object_id
	{
		get
		{
			return __pbn__inventory_object_id.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__inventory_object_id != value)
			{
				__pbn__inventory_object_id = value;
				purchasePickerData.OnPropertyChanged("inventory_object_id");
			}
		}
	}

	private ulong? __pbn__inventory_object_id;

	[ProtoMember(7)]
	public bool show_cost
	{
		get
		{
			return __pbn__show_cost.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__show_cost != value)
			{
				__pbn__show_cost = value;
				purchasePickerData.OnPropertyChanged("show_cost");
			}
		}
	}

	private bool? __pbn__show_cost;

	/// <summary>
	/// Reads 0 while unset; the code shown sets no limit from this value.
	/// </summary>
	[ProtoMember(8)]
	public uint max_selectable_in_row
	{
		get
		{
			return __pbn__max_selectable_in_row.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__max_selectable_in_row != value)
			{
				__pbn__max_selectable_in_row = value;
				purchasePickerData.OnPropertyChanged("max_selectable_in_row");
			}
		}
	}

	private uint? __pbn__max_selectable_in_row;

	[ProtoMember(9)]
	public bool show_description_tooltip
	{
		get
		{
			return __pbn__show_description_tooltip.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__show_description_tooltip != value)
			{
				__pbn__show_description_tooltip = value;
				purchasePickerData.OnPropertyChanged("show_description_tooltip");
			}
		}
	}

	private bool? __pbn__show_description_tooltip;

	[ProtoMember(10)]
	public bool use_dialog_pick_response
	{
		get
		{
			return __pbn__use_dialog_pick_response.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__use_dialog_pick_response != value)
			{
				__pbn__use_dialog_pick_response = value;
				purchasePickerData.OnPropertyChanged("use_dialog_pick_response");
			}
		}
	}

	private bool? __pbn__use_dialog_pick_response;

	/// <summary>
	/// LocalizedString members are plain references with no presence flag; null means absent, and
	/// change detection relies on LocalizedString.Equals.
	/// </summary>
	[ProtoMember(11)]
	public LocalizedString right_custom_text
	{
		get
		{
			return __pbn__right_custom_text;
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (!object.Equals(__pbn__right_custom_text, value))
			{
				__pbn__right_custom_text = value;
				purchasePickerData.OnPropertyChanged("right_custom_text");
			}
		}
	}

	private LocalizedString __pbn__right_custom_text;

	[ProtoMember(12)]
	public LocalizedString sub_total_text
	{
		get
		{
			return __pbn__sub_total_text;
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (!object.Equals(__pbn__sub_total_text, value))
			{
				__pbn__sub_total_text = value;
				purchasePickerData.OnPropertyChanged("sub_total_text");
			}
		}
	}

	private LocalizedString __pbn__sub_total_text;

	/// <summary>
	/// uint value, so it cannot hold a negative subtotal; it reads 0 while unset.
	/// </summary>
	[ProtoMember(13)]
	public uint sub_total_cost
	{
		get
		{
			return __pbn__sub_total_cost.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__sub_total_cost != value)
			{
				__pbn__sub_total_cost = value;
				purchasePickerData.OnPropertyChanged("sub_total_cost");
			}
		}
	}

	private uint? __pbn__sub_total_cost;

	/// <summary>
	/// Carried as a raw uint; no enum is attached to it in this contract.
	/// </summary>
	[ProtoMember(14)]
	public uint delivery_method
	{
		get
		{
			return __pbn__delivery_method.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__delivery_method != value)
			{
				__pbn__delivery_method = value;
				purchasePickerData.OnPropertyChanged("delivery_method");
			}
		}
	}

	private uint? __pbn__delivery_method;

	/// <summary>
	/// Reads 0 while unset, the same value an explicit 0 gives; use
	/// ShouldSerializemax_selectable_rows to tell them apart.
	/// </summary>
	[ProtoMember(15)]
	public uint max_selectable_rows
	{
		get
		{
			return __pbn__max_selectable_rows.GetValueOrDefault();
		}
		set
		{
			PurchasePickerData purchasePickerData = this;
			if (__pbn__max_selectable_rows != value)
			{
				__pbn__max_selectable_rows = value;
				purchasePickerData.OnPropertyChanged("max_selectable_rows");
			}
		}
	}

	private uint? __pbn__max_selectable_rows;

	/// <summary>
	/// Keeps tags this contract does not declare, so they can be written back out when the message
	/// is serialized again.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	public bool ShouldSerializeobject_id()
	{
		return __pbn__object_id.HasValue;
	}

	public void Resetobject_id()
	{
		__pbn__object_id = null;
	}

	/// <summary>
	/// Same pattern as the other presence methods: true after any assignment, false after
	/// Resetshow_description.
	/// </summary>
	public bool ShouldSerializeshow_description()
	{
		return __pbn__show_description.HasValue;
	}

	public void Resetshow_description()
	{
		__pbn__show_description = null;
	}

	public bool ShouldSerializeinventory_object_id()
	{
		return __pbn__inventory_object_id.HasValue;
	}

	public void Resetinventory_object_id()
	{
		__pbn__inventory_object_id = null;
	}

	public bool ShouldSerializeshow_cost()
	{
		return __pbn__show_cost.HasValue;
	}

	public void Resetshow_cost()
	{
		__pbn__show_cost = null;
	}

	public bool ShouldSerializemax_selectable_in_row()
	{
		return __pbn__max_selectable_in_row.HasValue;
	}

	public void Resetmax_selectable_in_row()
	{
		__pbn__max_selectable_in_row = null;
	}

	public bool ShouldSerializeshow_description_tooltip()
	{
		return __pbn__show_description_tooltip.HasValue;
	}

	public void Resetshow_description_tooltip()
	{
		__pbn__show_description_tooltip = null;
	}

	public bool ShouldSerializeuse_dialog_pick_response()
	{
		return __pbn__use_dialog_pick_response.HasValue;
	}

	public void Resetuse_dialog_pick_response()
	{
		__pbn__use_dialog_pick_response = null;
	}

	public bool ShouldSerializesub_total_cost()
	{
		return __pbn__sub_total_cost.HasValue;
	}

	public void Resetsub_total_cost()
	{
		__pbn__sub_total_cost = null;
	}

	public bool ShouldSerializedelivery_method()
	{
		return __pbn__delivery_method.HasValue;
	}

	public void Resetdelivery_method()
	{
		__pbn__delivery_method = null;
	}

	/// <summary>
	/// Reset does not call OnPropertyChanged, like every Reset method in this file.
	/// </summary>
	public bool ShouldSerializemax_selectable_rows()
	{
		return __pbn__max_selectable_rows.HasValue;
	}

	public void Resetmax_selectable_rows()
	{
		__pbn__max_selectable_rows = null;
	}
}

/// <summary>
/// One purchase category: a tag type, an icon, a description and a tooltip shown when disabled.
/// </summary>
[ProtoContract]
public class PurchasePickerCategory : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Plain uint with no nullable wrapper, because the member is required and has no presence
	/// state to track.
	/// </summary>
	private uint __pbn__tag_type;

	private IconInfo __pbn__icon_info;

	private LocalizedString __pbn__description;

	private LocalizedString __pbn__disabled_tooltip;

	/// <summary>
	/// IsRequired makes protobuf-net write tag 1 on every serialization, even when the value is 0;
	/// there is no ShouldSerialize or Reset pair for it.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public uint tag_type
	{
		get
		{
			return __pbn__tag_type;
		}
		set
		{
			PurchasePickerCategory purchasePickerCategory = this;
			if (__pbn__tag_type != value)
			{
				__pbn__tag_type = value;
				purchasePickerCategory.OnPropertyChanged("tag_type");
			}
		}
	}

	/// <summary>
	/// Reference member; null means absent.
	/// </summary>
	[ProtoMember(2)]
	public IconInfo icon_info
	{
		get
		{
			return __pbn__icon_info;
		}
		set
		{
			PurchasePickerCategory purchasePickerCategory = this;
			if (!object.Equals(__pbn__icon_info, value))
			{
				__pbn__icon_info = value;
				purchasePickerCategory.OnPropertyChanged("icon_info");
			}
		}
	}

	[ProtoMember(3)]
	public LocalizedString description
	{
		get
		{
			return __pbn__description;
		}
		set
		{
			PurchasePickerCategory purchasePickerCategory = this;
			if (!object.Equals(__pbn__description, value))
			{
				__pbn__description = value;
				purchasePickerCategory.OnPropertyChanged("description");
			}
		}
	}

	/// <summary>
	/// Written only when not null, like the other reference members.
	/// </summary>
	[ProtoMember(4)]
	public LocalizedString disabled_tooltip
	{
		get
		{
			return __pbn__disabled_tooltip;
		}
		set
		{
			PurchasePickerCategory purchasePickerCategory = this;
			if (!object.Equals(__pbn__disabled_tooltip, value))
			{
				__pbn__disabled_tooltip = value;
				purchasePickerCategory.OnPropertyChanged("disabled_tooltip");
			}
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

/// <summary>
/// Message for the lot picker, carrying only its rows and the extension holder.
/// </summary>
[ProtoContract]
public class LotPickerData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Get-only list that is never null; decoded rows are added to it.
	/// </summary>
	[ProtoMember(1)]
	public List<LotPickerRowData> row_data { get; } = new List<LotPickerRowData>();


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

/// <summary>
/// One filter entry for a picker. It has the same tags 1 to 3 as PurchasePickerCategory but no
/// disabled tooltip.
/// </summary>
[ProtoContract]
public class PickerFilterData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private uint __pbn__tag_type;

	private IconInfo __pbn__icon_info;

	private LocalizedString __pbn__description;

	/// <summary>
	/// Required field: written even when 0, with no presence tracking.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public uint tag_type
	{
		get
		{
			return __pbn__tag_type;
		}
		set
		{
			PickerFilterData pickerFilterData = this;
			if (__pbn__tag_type != value)
			{
				__pbn__tag_type = value;
				pickerFilterData.OnPropertyChanged("tag_type");
			}
		}
	}

	[ProtoMember(2)]
	public IconInfo icon_info
	{
		get
		{
			return __pbn__icon_info;
		}
		set
		{
			PickerFilterData pickerFilterData = this;
			if (!object.Equals(__pbn__icon_info, value))
			{
				__pbn__icon_info = value;
				pickerFilterData.OnPropertyChanged("icon_info");
			}
		}
	}

	[ProtoMember(3)]
	public LocalizedString description
	{
		get
		{
			return __pbn__description;
		}
		set
		{
			PickerFilterData pickerFilterData = this;
			if (!object.Equals(__pbn__description, value))
			{
				__pbn__description = value;
				pickerFilterData.OnPropertyChanged("description");
			}
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

/// <summary>
/// Message for a dropdown picker: a default item, the item list, an invalid-state tooltip, the
/// selected item id and an options value.
/// </summary>
[ProtoContract]
public class DropdownPickerData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// A single item held by reference, separate from the items list; nothing here checks that it
	/// appears in that list.
	/// </summary>
	[ProtoMember(1)]
	public UiDialogDropdownItem default_item
	{
		get
		{
			return __pbn__default_item;
		}
		set
		{
			DropdownPickerData dropdownPickerData = this;
			if (!object.Equals(__pbn__default_item, value))
			{
				__pbn__default_item = value;
				dropdownPickerData.OnPropertyChanged("default_item");
			}
		}
	}

	private UiDialogDropdownItem __pbn__default_item;

	/// <summary>
	/// Get-only and never null; decoded items are added to it.
	/// </summary>
	[ProtoMember(2)]
	public List<UiDialogDropdownItem> items { get; } = new List<UiDialogDropdownItem>();


	[ProtoMember(3)]
	public LocalizedString invalid_tooltip
	{
		get
		{
			return __pbn__invalid_tooltip;
		}
		set
		{
			DropdownPickerData dropdownPickerData = this;
			if (!object.Equals(__pbn__invalid_tooltip, value))
			{
				__pbn__invalid_tooltip = value;
				dropdownPickerData.OnPropertyChanged("invalid_tooltip");
			}
		}
	}

	private LocalizedString __pbn__invalid_tooltip;

	/// <summary>
	/// Reads 0 while unset; ShouldSerializeselected_item_id tells an explicit 0 apart from absent.
	/// </summary>
	[ProtoMember(4)]
	public uint selected_item_id
	{
		get
		{
			return __pbn__selected_item_id.GetValueOrDefault();
		}
		set
		{
			DropdownPickerData dropdownPickerData = this;
			if (__pbn__selected_item_id != value)
			{
				__pbn__selected_item_id = value;
				dropdownPickerData.OnPropertyChanged("selected_item_id");
			}
		}
	}

	private uint? __pbn__selected_item_id;

	/// <summary>
	/// Raw uint with no named meaning in this contract; it reads 0 while unset.
	/// </summary>
	[ProtoMember(5)]
	public uint options
	{
		get
		{
			return __pbn__options.GetValueOrDefault();
		}
		set
		{
			DropdownPickerData dropdownPickerData = this;
			if (__pbn__options != value)
			{
				__pbn__options = value;
				dropdownPickerData.OnPropertyChanged("options");
			}
		}
	}

	private uint? __pbn__options;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	public bool ShouldSerializeselected_item_id()
	{
		return __pbn__selected_item_id.HasValue;
	}

	public void Resetselected_item_id()
	{
		__pbn__selected_item_id = null;
	}

	/// <summary>
	/// The field is written only when the backing field holds a value; Resetoptions clears it
	/// without notifying.
	/// </summary>
	public bool ShouldSerializeoptions()
	{
		return __pbn__options.HasValue;
	}

	public void Resetoptions()
	{
		__pbn__options = null;
	}
}

/*
 * Defines the protobuf-net message classes that hold saved zone director state: a top-level record
 * with cleanup actions, situation lists, object situations and an optional restaurant block of
 * seated tables, saved daily specials and group orders. Each optional scalar is stored in a
 * nullable backing field. Its getter returns the type default while the field is unset, its
 * ShouldSerialize method lets protobuf-net write the field only once it has been set, and its
 * Reset method clears it again. Setters return early when the value is equal and otherwise call
 * OnPropertyChanged. Each class also keeps an extension object so that unknown fields read in are
 * kept with the instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Persistence;

/// <summary>
/// Restaurant state nested inside ZoneDirectorData as field 5; the three lists and the special day
/// are independent fields, with no link between them enforced here.
/// </summary>
[ProtoContract]
public class RestaurantZoneDirectorData : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Filled by protobuf-net with fields whose numbers this class does not declare, so a save from
	/// a schema with extra fields is not silently stripped of them when re-written.
	/// </summary>
	private IExtension __pbn__extensionData;
	/// <summary>
	/// Null means never set; it is distinct from a stored 0, which the getter cannot show.
	/// </summary>
	private int? __pbn__last_daily_special_absolute_day;
	/// <summary>
	/// Explicit interface implementation, so the extension object is reachable only through
	/// IExtensible; the ref lets the helper create and store it lazily when createIfMissing is
	/// true.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

	/// <summary>
	/// One table and the sims seated at it; the table id is written on every save, even when it is
	/// 0.
	/// </summary>
	[ProtoContract]
	public class TableGroup : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong _tableId;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

		/// <summary>
		/// Single seat entry: the sim id is required, while part_index is optional.
		/// </summary>
		[ProtoContract]
		public class SimSeat : BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;
			private ulong _simId;
			/// <summary>
			/// Backing field for part_index; null keeps tag 2 off the wire.
			/// </summary>
			private uint? __pbn__part_index;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

			/// <summary>
			/// Because IsRequired is set and there is no ShouldSerialize method, a default 0 sim id
			/// is still written as tag 1.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public ulong sim_id { get => this._simId; set { if (this._simId == value) return; this._simId = value; this.OnPropertyChanged(nameof(this.sim_id)); } }
			/// <summary>
			/// The setter compares the backing field, so assigning 0 to an unset part_index stores
			/// it and it is written.
			/// </summary>
			[ProtoMember(2)]
			public uint part_index { get => this.__pbn__part_index.GetValueOrDefault(); set { if (this.__pbn__part_index == value) return; this.__pbn__part_index = value; this.OnPropertyChanged(nameof(this.part_index)); } }
			/// <summary>
			/// protobuf-net calls this by naming convention before writing tag 2.
			/// </summary>
			public bool ShouldSerializepart_index() { return this.__pbn__part_index != null; }
			/// <summary>
			/// Clears the value without calling OnPropertyChanged, so listeners do not see a reset;
			/// afterwards the getter reads 0 again.
			/// </summary>
			public void Resetpart_index() { this.__pbn__part_index = null; }
		}
		[ProtoMember(1, IsRequired = true)]
		public ulong table_id { get => this._tableId; set { if (this._tableId == value) return; this._tableId = value; this.OnPropertyChanged(nameof(this.table_id)); } }
		/// <summary>
		/// Get-only list created with the instance, so it is never null; deserialising appends
		/// seats into it, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(2)]
		public List<SimSeat> sim_seats { get; } = new List<SimSeat>();
	}
	/// <summary>
	/// One saved special, as a pair of optional tag and recipe id that both read as 0 when absent.
	/// </summary>
	[ProtoContract]
	public class SavedDailySpecial : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint? __pbn__course_tag;
		private ulong? __pbn__recipe_id;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

		[ProtoMember(1)]
		public uint course_tag { get => this.__pbn__course_tag.GetValueOrDefault(); set { if (this.__pbn__course_tag == value) return; this.__pbn__course_tag = value; this.OnPropertyChanged(nameof(this.course_tag)); } }
		public bool ShouldSerializecourse_tag() { return this.__pbn__course_tag != null; }
		public void Resetcourse_tag() { this.__pbn__course_tag = null; }
		/// <summary>
		/// Unlike the ids in GroupOrder, this ulong uses the default varint encoding rather than
		/// FixedSize; switching the DataFormat changes the wire type and breaks reading existing
		/// saves.
		/// </summary>
		[ProtoMember(2)]
		public ulong recipe_id { get => this.__pbn__recipe_id.GetValueOrDefault(); set { if (this.__pbn__recipe_id == value) return; this.__pbn__recipe_id = value; this.OnPropertyChanged(nameof(this.recipe_id)); } }
		public bool ShouldSerializerecipe_id() { return this.__pbn__recipe_id != null; }
		public void Resetrecipe_id() { this.__pbn__recipe_id = null; }
	}
	/// <summary>
	/// One order placed by a group: status fields, the tables it covers, assigned staff ids and a
	/// per-sim list of food and drink.
	/// </summary>
	[ProtoContract]
	public class GroupOrder : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint? __pbn__order_id;
		private ulong? __pbn__situation_id;
		private uint? __pbn__order_status;
		private uint? __pbn__current_bucket;
		/// <summary>
		/// Array properties have no ShouldSerialize method: a null array and an empty array both
		/// produce no tag 5 entries.
		/// </summary>
		private ulong[] _tableIds;
		private ulong? __pbn__assigned_waitstaff_id;
		private ulong? __pbn__assigned_chef_id;
		private ulong? __pbn__serving_object_id;
		private bool? __pbn__is_complimentary;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

		/// <summary>
		/// Per-sim choice inside a group order; all four fields are optional and read 0 when
		/// missing.
		/// </summary>
		[ProtoContract]
		public class FoodAndDrink : BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;
			private ulong? __pbn__sim_id;
			private ulong? __pbn__food_recipe_id;
			private ulong? __pbn__drink_recipe_id;
			private uint? __pbn__recommendation_state;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

			/// <summary>
			/// FixedSize writes the 64-bit id as eight bytes every time, while a varint would need
			/// up to ten for large ids.
			/// </summary>
			[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
			public ulong sim_id { get => this.__pbn__sim_id.GetValueOrDefault(); set { if (this.__pbn__sim_id == value) return; this.__pbn__sim_id = value; this.OnPropertyChanged(nameof(this.sim_id)); } }
			public bool ShouldSerializesim_id() { return this.__pbn__sim_id != null; }
			public void Resetsim_id() { this.__pbn__sim_id = null; }
			[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
			public ulong food_recipe_id { get => this.__pbn__food_recipe_id.GetValueOrDefault(); set { if (this.__pbn__food_recipe_id == value) return; this.__pbn__food_recipe_id = value; this.OnPropertyChanged(nameof(this.food_recipe_id)); } }
			public bool ShouldSerializefood_recipe_id() { return this.__pbn__food_recipe_id != null; }
			public void Resetfood_recipe_id() { this.__pbn__food_recipe_id = null; }
			[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
			public ulong drink_recipe_id { get => this.__pbn__drink_recipe_id.GetValueOrDefault(); set { if (this.__pbn__drink_recipe_id == value) return; this.__pbn__drink_recipe_id = value; this.OnPropertyChanged(nameof(this.drink_recipe_id)); } }
			public bool ShouldSerializedrink_recipe_id() { return this.__pbn__drink_recipe_id != null; }
			public void Resetdrink_recipe_id() { this.__pbn__drink_recipe_id = null; }
			/// <summary>
			/// Stored as a plain uint; any mapping of its numbers to states lives outside this
			/// class.
			/// </summary>
			[ProtoMember(4)]
			public uint recommendation_state { get => this.__pbn__recommendation_state.GetValueOrDefault(); set { if (this.__pbn__recommendation_state == value) return; this.__pbn__recommendation_state = value; this.OnPropertyChanged(nameof(this.recommendation_state)); } }
			public bool ShouldSerializerecommendation_state() { return this.__pbn__recommendation_state != null; }
			public void Resetrecommendation_state() { this.__pbn__recommendation_state = null; }
		}
		/// <summary>
		/// Example: a new GroupOrder reads order_id as 0 and writes nothing; after order_id = 5 it
		/// writes tag 1; after Resetorder_id it writes nothing and a reader sees 0 again.
		/// </summary>
		[ProtoMember(1)]
		public uint order_id { get => this.__pbn__order_id.GetValueOrDefault(); set { if (this.__pbn__order_id == value) return; this.__pbn__order_id = value; this.OnPropertyChanged(nameof(this.order_id)); } }
		public bool ShouldSerializeorder_id() { return this.__pbn__order_id != null; }
		public void Resetorder_id() { this.__pbn__order_id = null; }
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong situation_id { get => this.__pbn__situation_id.GetValueOrDefault(); set { if (this.__pbn__situation_id == value) return; this.__pbn__situation_id = value; this.OnPropertyChanged(nameof(this.situation_id)); } }
		public bool ShouldSerializesituation_id() { return this.__pbn__situation_id != null; }
		public void Resetsituation_id() { this.__pbn__situation_id = null; }
		[ProtoMember(3)]
		public uint order_status { get => this.__pbn__order_status.GetValueOrDefault(); set { if (this.__pbn__order_status == value) return; this.__pbn__order_status = value; this.OnPropertyChanged(nameof(this.order_status)); } }
		public bool ShouldSerializeorder_status() { return this.__pbn__order_status != null; }
		public void Resetorder_status() { this.__pbn__order_status = null; }
		[ProtoMember(4)]
		public uint current_bucket { get => this.__pbn__current_bucket.GetValueOrDefault(); set { if (this.__pbn__current_bucket == value) return; this.__pbn__current_bucket = value; this.OnPropertyChanged(nameof(this.current_bucket)); } }
		public bool ShouldSerializecurrent_bucket() { return this.__pbn__current_bucket != null; }
		public void Resetcurrent_bucket() { this.__pbn__current_bucket = null; }
		/// <summary>
		/// object.Equals on arrays compares references, so assigning a new array with the same
		/// contents still stores it and raises the change notification, while editing elements in
		/// place raises none.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
		public ulong[] table_ids { get => this._tableIds; set { if (object.Equals(this._tableIds, value)) return; this._tableIds = value; this.OnPropertyChanged(nameof(this.table_ids)); } }
		[ProtoMember(7, DataFormat = DataFormat.FixedSize)]
		public ulong assigned_waitstaff_id { get => this.__pbn__assigned_waitstaff_id.GetValueOrDefault(); set { if (this.__pbn__assigned_waitstaff_id == value) return; this.__pbn__assigned_waitstaff_id = value; this.OnPropertyChanged(nameof(this.assigned_waitstaff_id)); } }
		public bool ShouldSerializeassigned_waitstaff_id() { return this.__pbn__assigned_waitstaff_id != null; }
		public void Resetassigned_waitstaff_id() { this.__pbn__assigned_waitstaff_id = null; }
		[ProtoMember(8, DataFormat = DataFormat.FixedSize)]
		public ulong assigned_chef_id { get => this.__pbn__assigned_chef_id.GetValueOrDefault(); set { if (this.__pbn__assigned_chef_id == value) return; this.__pbn__assigned_chef_id = value; this.OnPropertyChanged(nameof(this.assigned_chef_id)); } }
		public bool ShouldSerializeassigned_chef_id() { return this.__pbn__assigned_chef_id != null; }
		public void Resetassigned_chef_id() { this.__pbn__assigned_chef_id = null; }
		[ProtoMember(9, DataFormat = DataFormat.FixedSize)]
		public ulong serving_object_id { get => this.__pbn__serving_object_id.GetValueOrDefault(); set { if (this.__pbn__serving_object_id == value) return; this.__pbn__serving_object_id = value; this.OnPropertyChanged(nameof(this.serving_object_id)); } }
		public bool ShouldSerializeserving_object_id() { return this.__pbn__serving_object_id != null; }
		public void Resetserving_object_id() { this.__pbn__serving_object_id = null; }
		/// <summary>
		/// Absent reads as false. As with the numeric fields, assigning false while unset stores
		/// it.
		/// </summary>
		[ProtoMember(10)]
		public bool is_complimentary { get => this.__pbn__is_complimentary.GetValueOrDefault(); set { if (this.__pbn__is_complimentary == value) return; this.__pbn__is_complimentary = value; this.OnPropertyChanged(nameof(this.is_complimentary)); } }
		public bool ShouldSerializeis_complimentary() { return this.__pbn__is_complimentary != null; }
		public void Resetis_complimentary() { this.__pbn__is_complimentary = null; }
		/// <summary>
		/// Declared after tag 10 but numbered 6; the numbers, not the order of declaration,
		/// identify each field on the wire, so renumbering breaks reading old saves.
		/// </summary>
		[ProtoMember(6)]
		public List<FoodAndDrink> sim_orders { get; } = new List<FoodAndDrink>();
	}
	/// <summary>
	/// Signed int with the default encoding, so a negative day would take ten bytes on the wire; 0
	/// is both the unset reading and a storable value.
	/// </summary>
	[ProtoMember(2)]
	public int last_daily_special_absolute_day { get => this.__pbn__last_daily_special_absolute_day.GetValueOrDefault(); set { if (this.__pbn__last_daily_special_absolute_day == value) return; this.__pbn__last_daily_special_absolute_day = value; this.OnPropertyChanged(nameof(this.last_daily_special_absolute_day)); } }
	public bool ShouldSerializelast_daily_special_absolute_day() { return this.__pbn__last_daily_special_absolute_day != null; }
	public void Resetlast_daily_special_absolute_day() { this.__pbn__last_daily_special_absolute_day = null; }
	/// <summary>
	/// Field 1 is repeated; each entry is a separate TableGroup message, appended in order on
	/// reading.
	/// </summary>
	[ProtoMember(1)]
	public List<TableGroup> table_group { get; } = new List<TableGroup>();
	[ProtoMember(3)]
	public List<SavedDailySpecial> saved_daily_specials { get; } = new List<SavedDailySpecial>();
	[ProtoMember(4)]
	public List<GroupOrder> group_orders { get; } = new List<GroupOrder>();
}

/// <summary>
/// One cleanup action: an optional id, the objects it affects, an optional location, and parallel
/// lists of resource keys and state entries.
/// </summary>
[ProtoContract]
public class ZoneDirectorCleanupActionData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;
	private uint? __pbn__guid;
	private ulong[] _objectIds;
	private Location _location;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

	/// <summary>
	/// DefaultValue matches the getter's 0 fallback; whether the field is written is decided by the
	/// ShouldSerialize method below.
	/// </summary>
	[ProtoMember(1)]
	[DefaultValue(0u)]
	public uint guid { get => this.__pbn__guid.GetValueOrDefault(); set { if (this.__pbn__guid == value) return; this.__pbn__guid = value; this.OnPropertyChanged(nameof(this.guid)); } }
	public bool ShouldSerializeguid() { return this.__pbn__guid != null; }
	public void Resetguid() { this.__pbn__guid = null; }
	[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
	public ulong[] object_ids { get => this._objectIds; set { if (object.Equals(this._objectIds, value)) return; this._objectIds = value; this.OnPropertyChanged(nameof(this.object_ids)); } }
	/// <summary>
	/// Reference-typed message field: null leaves tag 5 out, and replacing it with a different
	/// instance raises a change even when its contents are equal.
	/// </summary>
	[ProtoMember(5)]
	public Location location { get => this._location; set { if (object.Equals(this._location, value)) return; this._location = value; this.OnPropertyChanged(nameof(this.location)); } }
	/// <summary>
	/// Nothing here ties the number of resource keys to the number of states; readers must not
	/// assume the two lists line up.
	/// </summary>
	[ProtoMember(3)]
	public List<ResourceKey> resource_keys { get; } = new List<ResourceKey>();
	[ProtoMember(4)]
	public List<StateComponentState> states { get; } = new List<StateComponentState>();
}

/// <summary>
/// Links a situation list id to the ids of the situations it holds.
/// </summary>
[ProtoContract]
public class ZoneDirectorSituationData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;
	private uint? __pbn__situation_list_guid;
	private ulong[] _situationIds;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

	[ProtoMember(1)]
	public uint situation_list_guid { get => this.__pbn__situation_list_guid.GetValueOrDefault(); set { if (this.__pbn__situation_list_guid == value) return; this.__pbn__situation_list_guid = value; this.OnPropertyChanged(nameof(this.situation_list_guid)); } }
	public bool ShouldSerializesituation_list_guid() { return this.__pbn__situation_list_guid != null; }
	public void Resetsituation_list_guid() { this.__pbn__situation_list_guid = null; }
	/// <summary>
	/// Unlike the object ids above, these ulongs use the default varint encoding, so small ids take
	/// fewer bytes.
	/// </summary>
	[ProtoMember(2)]
	public ulong[] situation_ids { get => this._situationIds; set { if (object.Equals(this._situationIds, value)) return; this._situationIds = value; this.OnPropertyChanged(nameof(this.situation_ids)); } }
}

/// <summary>
/// Root record for one zone director; restaurant_data is filled only when that block is present in
/// the data.
/// </summary>
[ProtoContract]
public class ZoneDirectorData : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;
	private ResourceKey _resourceKey;
	/// <summary>
	/// Optional raw bytes: null means absent, while an empty array is still written as a present
	/// field of length zero.
	/// </summary>
	private byte[] __pbn__custom_data;
	private RestaurantZoneDirectorData _restaurantData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing); }

	[ProtoMember(1)]
	public ResourceKey resource_key { get => this._resourceKey; set { if (object.Equals(this._resourceKey, value)) return; this._resourceKey = value; this.OnPropertyChanged(nameof(this.resource_key)); } }
	/// <summary>
	/// Compares through the getter, which returns the same backing field, so this is reference
	/// equality on the array.
	/// </summary>
	[ProtoMember(4)]
	public byte[] custom_data { get => this.__pbn__custom_data; set { if (object.Equals(this.custom_data, value)) return; this.__pbn__custom_data = value; this.OnPropertyChanged(nameof(this.custom_data)); } }
	/// <summary>
	/// Only a null array suppresses tag 4; Resetcustom_data restores that without a change
	/// notification.
	/// </summary>
	public bool ShouldSerializecustom_data() { return this.__pbn__custom_data != null; }
	public void Resetcustom_data() { this.__pbn__custom_data = null; }
	/// <summary>
	/// Null when no restaurant block was saved, so callers need a null check before reaching its
	/// lists.
	/// </summary>
	[ProtoMember(5)]
	public RestaurantZoneDirectorData restaurant_data { get => this._restaurantData; set { if (object.Equals(this._restaurantData, value)) return; this._restaurantData = value; this.OnPropertyChanged(nameof(this.restaurant_data)); } }
	[ProtoMember(2)]
	public List<ZoneDirectorCleanupActionData> cleanup_actions { get; } = new List<ZoneDirectorCleanupActionData>();
	[ProtoMember(3)]
	public List<ZoneDirectorSituationData> situations { get; } = new List<ZoneDirectorSituationData>();
	/// <summary>
	/// Field 6 holds object-based situation entries whose layout is declared in another class.
	/// </summary>
	[ProtoMember(6)]
	public List<ObjectBasedSituationZoneDirectorData> object_situations { get; } = new List<ObjectBasedSituationZoneDirectorData>();
}

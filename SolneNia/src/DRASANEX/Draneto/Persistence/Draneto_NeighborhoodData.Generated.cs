/*
 * Defines protobuf-net message classes for saved neighborhood state. NeighborhoodData carries
 * lists of LotOwnerInfo and StreetInfoData plus two household lists, while TravelGroupData and
 * ObjectCleanUpData stand on their own. Each optional scalar sits in a nullable backing field so
 * an absent value can be told apart from a zero. Its getter returns a default when the field is
 * null, its ShouldSerializeX method tells protobuf-net whether to write it, and ResetX makes it
 * absent again. Every setter returns early on an equal value and otherwise stores it and calls
 * OnPropertyChanged with the member name, while list-typed repeated fields are read-only lists
 * filled in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using EA.Draneto;
using EA.Draneto.Persistence;
namespace DRASANEX.Draneto.Persistence
	{
	/// <summary>
	/// Holds one lot of a neighborhood record, which NeighborhoodData keeps in its lots list under
	/// tag 5. Tag 6 has no member here, so a field 6 read from input goes to the extension data
	/// instead of a property.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class LotOwnerInfo : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
		{
		/// <summary>
		/// Stays null until Extensible.GetExtensionObject needs it; it is passed by ref so that
		/// call can create it and store it here on first use.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Implemented explicitly, so this method is reachable only through an IExtensible
		/// reference; protobuf-net uses it to keep fields that match no member and write them back
		/// out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		private ulong __pbn__lot_description_id;
		/// <summary>
		/// This is the only scalar here without a nullable field. IsRequired makes protobuf-net
		/// write it every time, including when it is 0, and it has no ShouldSerialize or Reset
		/// pair, so its presence can't be cleared.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ulong lot_description_id
			{
			get { return __pbn__lot_description_id; }
			set { if(__pbn__lot_description_id == value)return;; __pbn__lot_description_id = value; OnPropertyChanged("lot_description_id"); }
			}
			
		private ulong? __pbn__zone_instance_id;
		/// <summary>
		/// FixedSize writes the value as a fixed 8-byte field instead of a varint, so an id of 1
		/// still costs 8 bytes while a value near the top of the range costs 8 instead of up to 10.
		/// Readers must use the same encoding for tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_instance_id
			{
			get { return __pbn__zone_instance_id ?? default(ulong); }
			// The setter compares the backing field. Assigning the default (0 here) to an absent
			// field stores it, so the field becomes present and is written.
			set { if(__pbn__zone_instance_id == value)return;; __pbn__zone_instance_id = value; OnPropertyChanged("zone_instance_id"); }
			}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX methods by name and skips the member when this
		/// returns false, so a zone id never assigned, or reset, is left out even though the getter
		/// reports 0.
		/// </summary>
		public bool ShouldSerializezone_instance_id() => __pbn__zone_instance_id != null;
		/// <summary>
		/// Clears presence by writing the field directly, without calling OnPropertyChanged. If the
		/// value was 5, the getter now reads 0 and listeners are not told.
		/// </summary>
		public void Resetzone_instance_id() => __pbn__zone_instance_id = null;

		private string __pbn__lot_name;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lot_name
			{
			get { return __pbn__lot_name ?? ""; }
			// This compares the raw field. Assigning "" to an absent name stores "" and makes it
			// present, while assigning null clears it.
			set { if(string.Equals(__pbn__lot_name, value, global::System.StringComparison.Ordinal))return;; __pbn__lot_name = value; OnPropertyChanged("lot_name"); }
			}
		public bool ShouldSerializelot_name() => __pbn__lot_name != null;
		public void Resetlot_name() => __pbn__lot_name = null;

		/// <summary>
		/// Read-only and created with the object, so it is never null and can't be replaced;
		/// callers change it with Add, Remove or Clear. Those changes bypass any setter, so they
		/// raise no OnPropertyChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HouseholdAccountPair> _lot_owner = new global::System.Collections.Generic.List<HouseholdAccountPair>();
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public global::System.Collections.Generic.List<HouseholdAccountPair> lot_owner
			{
			get { return _lot_owner; }
			}

		/// <summary>
		/// A varint-encoded uint, unlike the fixed-size ulong ids above: a template id of 100 takes
		/// one byte and 300 takes two.
		/// </summary>
		private uint? __pbn__lot_template_id;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public uint lot_template_id
			{
			get { return __pbn__lot_template_id ?? default(uint); }
			set { if(__pbn__lot_template_id == value)return;; __pbn__lot_template_id = value; OnPropertyChanged("lot_template_id"); }
			}
		public bool ShouldSerializelot_template_id() => __pbn__lot_template_id != null;
		public void Resetlot_template_id() => __pbn__lot_template_id = null;

		private ulong? __pbn__venue_key;
		[global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong venue_key
			{
			get { return __pbn__venue_key ?? default(ulong); }
			set { if(__pbn__venue_key == value)return;; __pbn__venue_key = value; OnPropertyChanged("venue_key"); }
			}
		public bool ShouldSerializevenue_key() => __pbn__venue_key != null;
		public void Resetvenue_key() => __pbn__venue_key = null;

		private bool? __pbn__venue_eligible;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public bool venue_eligible
			{
			// An absent flag reads as false, just as a present false does. Only
			// ShouldSerializevenue_eligible tells them apart, and Resetvenue_eligible makes it
			// absent again.
			get { return __pbn__venue_eligible ?? default(bool); }
			set { if(__pbn__venue_eligible == value)return;; __pbn__venue_eligible = value; OnPropertyChanged("venue_eligible"); }
			}
		public bool ShouldSerializevenue_eligible() => __pbn__venue_eligible != null;
		public void Resetvenue_eligible() => __pbn__venue_eligible = null;

		private string __pbn__lot_description;
		[global::ProtoBuf.ProtoMemberAttribute(9)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lot_description
			{
			get { return __pbn__lot_description ?? ""; }
			set { if(string.Equals(__pbn__lot_description, value, global::System.StringComparison.Ordinal))return;; __pbn__lot_description = value; OnPropertyChanged("lot_description"); }
			}
		public bool ShouldSerializelot_description() => __pbn__lot_description != null;
		public void Resetlot_description() => __pbn__lot_description = null;

		/// <summary>
		/// An absent tier reads as -1, not 0, matching DefaultValue(-1). Assigning -1 to an absent
		/// tier still stores it, because null differs from -1. A present -1 is then written as an
		/// int32 varint, which protobuf sign-extends to 10 bytes.
		/// </summary>
		private int? __pbn__venue_tier;
		[global::ProtoBuf.ProtoMemberAttribute(10)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int venue_tier
			{
			get { return __pbn__venue_tier ?? -1; }
			set { if(__pbn__venue_tier == value)return;; __pbn__venue_tier = value; OnPropertyChanged("venue_tier"); }
			}
		public bool ShouldSerializevenue_tier() => __pbn__venue_tier != null;
		public void Resetvenue_tier() => __pbn__venue_tier = null;

		/// <summary>
		/// Declared before tag 11, but the tag number, not declaration order, identifies the field
		/// on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SubVenueInfo> _sub_venue_infos = new global::System.Collections.Generic.List<SubVenueInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(12)]
		public global::System.Collections.Generic.List<SubVenueInfo> sub_venue_infos
			{
			get { return _sub_venue_infos; }
			}

		/// <summary>
		/// An absent state reads as NEUTRAL. Assigning NEUTRAL to an absent state still stores it,
		/// so ShouldSerializeeco_footprint_state turns true and the value is written.
		/// </summary>
		private EcoFootprintStateType? __pbn__eco_footprint_state;
		[global::ProtoBuf.ProtoMemberAttribute(11)]
		[global::System.ComponentModel.DefaultValue(EcoFootprintStateType.NEUTRAL)]
		public EcoFootprintStateType eco_footprint_state
			{
			get { return __pbn__eco_footprint_state ?? EcoFootprintStateType.NEUTRAL; }
			set { if(__pbn__eco_footprint_state == value)return;; __pbn__eco_footprint_state = value; OnPropertyChanged("eco_footprint_state"); }
			}
		public bool ShouldSerializeeco_footprint_state() => __pbn__eco_footprint_state != null;
		public void Reseteco_footprint_state() => __pbn__eco_footprint_state = null;
		}
		
	/// <summary>
	/// Describes one travel group: its households under tag 2, a zone id, create and end times, a
	/// nested preference tracker, a situation id and an array of claimed object ids. The nested
	/// GroupType enum gives the value of group_type.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class TravelGroupData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
		{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
			
		private ulong? __pbn__travel_group_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong travel_group_id
			{
			get { return __pbn__travel_group_id ?? default(ulong); }
			set { if(__pbn__travel_group_id == value)return;; __pbn__travel_group_id = value; OnPropertyChanged("travel_group_id"); }
			}
		public bool ShouldSerializetravel_group_id() => __pbn__travel_group_id != null;
		public void Resettravel_group_id() => __pbn__travel_group_id = null;

		/// <summary>
		/// A read-only list that starts empty, not null, and is filled in place when a message is
		/// read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HouseholdSimIds> _household_sim_ids = new global::System.Collections.Generic.List<HouseholdSimIds>();
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public global::System.Collections.Generic.List<HouseholdSimIds> household_sim_ids
			{
			get { return _household_sim_ids; }
			}
			
		private ulong? __pbn__zone_id;
		[global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
			{
			get { return __pbn__zone_id ?? default(ulong); }
			set { if(__pbn__zone_id == value)return;; __pbn__zone_id = value; OnPropertyChanged("zone_id"); }
			}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		private bool? __pbn__played;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public bool played
			{
			get { return __pbn__played ?? default(bool); }
			set { if(__pbn__played == value)return;; __pbn__played = value; OnPropertyChanged("played"); }
			}
		public bool ShouldSerializeplayed() => __pbn__played != null;
		public void Resetplayed() => __pbn__played = null;

		/// <summary>
		/// Both times are plain varints, unlike the fixed-size ids in this class, and neither
		/// setter checks one against the other.
		/// </summary>
		private ulong? __pbn__create_time;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public ulong create_time
			{
			get { return __pbn__create_time ?? default(ulong); }
			set { if(__pbn__create_time == value)return;; __pbn__create_time = value; OnPropertyChanged("create_time"); }
			}
		public bool ShouldSerializecreate_time() => __pbn__create_time != null;
		public void Resetcreate_time() => __pbn__create_time = null;

		private ulong? __pbn__end_time;
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public ulong end_time
			{
			get { return __pbn__end_time ?? default(ulong); }
			set { if(__pbn__end_time == value)return;; __pbn__end_time = value; OnPropertyChanged("end_time"); }
			}
		public bool ShouldSerializeend_time() => __pbn__end_time != null;
		public void Resetend_time() => __pbn__end_time = null;

		/// <summary>
		/// A nested message with no nullable wrapper. Null means absent, and protobuf-net writes
		/// nothing for a null member, so no ShouldSerialize or Reset method is needed.
		/// </summary>
		private ObjectPreferenceTracker _object_preference_tracker;
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public ObjectPreferenceTracker object_preference_tracker
			{
			get { return _object_preference_tracker; }
			// object.Equals returns true when both sides are null and otherwise defers to the
			// tracker's own Equals. Changes made inside the tracker after assignment don't pass
			// through this setter and raise nothing here.
			set { if(object.Equals(_object_preference_tracker,value))return;; _object_preference_tracker = value; OnPropertyChanged("object_preference_tracker"); }
			}

		private TravelGroupData.GroupType? __pbn__group_type;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		[global::System.ComponentModel.DefaultValue(TravelGroupData.GroupType.GROUPTYPE_VACATION)]
		public TravelGroupData.GroupType group_type
			{
			// An absent type reads as GROUPTYPE_VACATION, which is value 0, so an absent field and
			// a present 0 read the same; only ShouldSerializegroup_type separates them.
			get { return __pbn__group_type ?? TravelGroupData.GroupType.GROUPTYPE_VACATION; }
			set { if(__pbn__group_type == value)return;; __pbn__group_type = value; OnPropertyChanged("group_type"); }
			}
		public bool ShouldSerializegroup_type() => __pbn__group_type != null;
		public void Resetgroup_type() => __pbn__group_type = null;

		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMemberAttribute(9)]
		public ulong situation_id
			{
			get { return __pbn__situation_id ?? default(ulong); }
			set { if(__pbn__situation_id == value)return;; __pbn__situation_id = value; OnPropertyChanged("situation_id"); }
			}
		public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
		public void Resetsituation_id() => __pbn__situation_id = null;

		/// <summary>
		/// An array rather than a list, so it starts null, which writes nothing, and is replaced
		/// whole through the setter. FixedSize makes each id 8 bytes on the wire.
		/// </summary>
		private ulong[] _claimed_object_ids;
		[global::ProtoBuf.ProtoMemberAttribute(10, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] claimed_object_ids
			{
			get { return _claimed_object_ids; }
			// Arrays compare by reference under object.Equals. Assigning a new array with the same
			// ids still stores it and notifies, while changing an element in place notifies
			// nothing.
			set { if(object.Equals(_claimed_object_ids,value))return;; _claimed_object_ids = value; OnPropertyChanged("claimed_object_ids"); }
			}

		/// <summary>
		/// ProtoEnum Name fixes each value's name in the schema; the numbers 0 and 1 are what go on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute()]
		public enum GroupType
			{
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GROUPTYPE_VACATION")]
			GROUPTYPE_VACATION = 0,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GROUPTYPE_STAYOVER")]
			GROUPTYPE_STAYOVER = 1,
			}
			
		}
		
	/// <summary>
	/// Pairs one object's data with the zone and world ids it belongs to. Both ids are fixed 8-byte
	/// fields, and object_data is a nested message whose null means absent.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class ObjectCleanUpData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
		{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
			
		private ulong? __pbn__zone_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
			{
			get { return __pbn__zone_id ?? default(ulong); }
			set { if(__pbn__zone_id == value)return;; __pbn__zone_id = value; OnPropertyChanged("zone_id"); }
			}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		private ulong? __pbn__world_id;
		[global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong world_id
			{
			get { return __pbn__world_id ?? default(ulong); }
			set { if(__pbn__world_id == value)return;; __pbn__world_id = value; OnPropertyChanged("world_id"); }
			}
		public bool ShouldSerializeworld_id() => __pbn__world_id != null;
		public void Resetworld_id() => __pbn__world_id = null;

		private ObjectData _object_data;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public ObjectData object_data
			{
			get { return _object_data; }
			set { if(object.Equals(_object_data,value))return;; _object_data = value; OnPropertyChanged("object_data"); }
			}
		}
		
	/// <summary>
	/// Per-street state, kept by NeighborhoodData in street_data under tag 13: a world id, overlay
	/// ids, an eco footprint state and two float figures.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class StreetInfoData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
		{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
			
		private ulong? __pbn__world_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong world_id
			{
			get { return __pbn__world_id ?? default(ulong); }
			set { if(__pbn__world_id == value)return;; __pbn__world_id = value; OnPropertyChanged("world_id"); }
			}
		public bool ShouldSerializeworld_id() => __pbn__world_id != null;
		public void Resetworld_id() => __pbn__world_id = null;

		/// <summary>
		/// The uint elements are varints. Null is the starting value and writes no entries, and the
		/// setter's object.Equals check compares the array by reference.
		/// </summary>
		private uint[] _map_overlays;
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public uint[] map_overlays
			{
			get { return _map_overlays; }
			set { if(object.Equals(_map_overlays,value))return;; _map_overlays = value; OnPropertyChanged("map_overlays"); }
			}

		private EcoFootprintStateType? __pbn__eco_footprint_state;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		[global::System.ComponentModel.DefaultValue(EcoFootprintStateType.NEUTRAL)]
		public EcoFootprintStateType eco_footprint_state
			{
			get { return __pbn__eco_footprint_state ?? EcoFootprintStateType.NEUTRAL; }
			set { if(__pbn__eco_footprint_state == value)return;; __pbn__eco_footprint_state = value; OnPropertyChanged("eco_footprint_state"); }
			}
		public bool ShouldSerializeeco_footprint_state() => __pbn__eco_footprint_state != null;
		public void Reseteco_footprint_state() => __pbn__eco_footprint_state = null;

		/// <summary>
		/// Floats go on the wire as 4-byte fixed32 values. No range is enforced here, so negative
		/// values or values above 1 are stored as given.
		/// </summary>
		private float? __pbn__normalized_eco_footprint_state_progress;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public float normalized_eco_footprint_state_progress
			{
			get { return __pbn__normalized_eco_footprint_state_progress ?? default(float); }
			// Float comparison uses ==, so NaN never equals itself and always stores and notifies.
			// Because -0.0 == 0.0, assigning one over the other is ignored.
			set { if(__pbn__normalized_eco_footprint_state_progress == value)return;; __pbn__normalized_eco_footprint_state_progress = value; OnPropertyChanged("normalized_eco_footprint_state_progress"); }
			}
		public bool ShouldSerializenormalized_eco_footprint_state_progress() => __pbn__normalized_eco_footprint_state_progress != null;
		public void Resetnormalized_eco_footprint_state_progress() => __pbn__normalized_eco_footprint_state_progress = null;

		/// <summary>
		/// An absent delta reads as 0.0, the same as a recorded 0.0;
		/// ShouldSerializeeco_footprint_delta tells a stored zero from none.
		/// </summary>
		private float? __pbn__eco_footprint_delta;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public float eco_footprint_delta
			{
			get { return __pbn__eco_footprint_delta ?? default(float); }
			set { if(__pbn__eco_footprint_delta == value)return;; __pbn__eco_footprint_delta = value; OnPropertyChanged("eco_footprint_delta"); }
			}
		public bool ShouldSerializeeco_footprint_delta() => __pbn__eco_footprint_delta != null;
		public void Reseteco_footprint_delta() => __pbn__eco_footprint_delta = null;
		}
		
	/// <summary>
	/// The top-level neighborhood record: ids, name, the lots and streets it holds, player and npc
	/// household lists, permissions, and room counts. Members are declared out of tag order (5, 7,
	/// 8, 6, 13, 9 and so on), but only the tag numbers matter on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public class NeighborhoodData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
		{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
			
		private ulong? __pbn__neighborhood_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong neighborhood_id
			{
			get { return __pbn__neighborhood_id ?? default(ulong); }
			set { if(__pbn__neighborhood_id == value)return;; __pbn__neighborhood_id = value; OnPropertyChanged("neighborhood_id"); }
			}
		public bool ShouldSerializeneighborhood_id() => __pbn__neighborhood_id != null;
		public void Resetneighborhood_id() => __pbn__neighborhood_id = null;

		private ulong? __pbn__owner_id;
		[global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong owner_id
			{
			get { return __pbn__owner_id ?? default(ulong); }
			set { if(__pbn__owner_id == value)return;; __pbn__owner_id = value; OnPropertyChanged("owner_id"); }
			}
		public bool ShouldSerializeowner_id() => __pbn__owner_id != null;
		public void Resetowner_id() => __pbn__owner_id = null;

		private string __pbn__name;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
			{
			get { return __pbn__name ?? ""; }
			set { if(string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal))return;; __pbn__name = value; OnPropertyChanged("name"); }
			}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		/// <summary>
		/// Unlike neighborhood_id and owner_id, region_id has no FixedSize, so it is a varint: a
		/// region id of 300 takes 2 bytes, while one at or above 2^63 takes 10.
		/// </summary>
		private ulong? __pbn__region_id;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public ulong region_id
			{
			get { return __pbn__region_id ?? default(ulong); }
			set { if(__pbn__region_id == value)return;; __pbn__region_id = value; OnPropertyChanged("region_id"); }
			}
		public bool ShouldSerializeregion_id() => __pbn__region_id != null;
		public void Resetregion_id() => __pbn__region_id = null;

		/// <summary>
		/// Deserializing into an existing instance appends the tag 5 entries it reads, so lots
		/// already in the list are kept and the new ones added after them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LotOwnerInfo> _lots = new global::System.Collections.Generic.List<LotOwnerInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<LotOwnerInfo> lots
			{
			get { return _lots; }
			}

		/// <summary>
		/// households and npc_households hold the same element type. Only their tags, 7 and 8, tell
		/// the two lists apart on the wire, so swapping the tags would move entries between them on
		/// load.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HouseholdAccountPair> _households = new global::System.Collections.Generic.List<HouseholdAccountPair>();
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public global::System.Collections.Generic.List<HouseholdAccountPair> households
			{
			get { return _households; }
			}

		private readonly global::System.Collections.Generic.List<HouseholdAccountPair> _npc_households = new global::System.Collections.Generic.List<HouseholdAccountPair>();
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public global::System.Collections.Generic.List<HouseholdAccountPair> npc_households
			{
			get { return _npc_households; }
			}
			
		/// <summary>
		/// Read as 0 when absent. This class stores the value as given and does not interpret its
		/// bits.
		/// </summary>
		private uint? __pbn__permissions;
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public uint permissions
			{
			get { return __pbn__permissions ?? default(uint); }
			set { if(__pbn__permissions == value)return;; __pbn__permissions = value; OnPropertyChanged("permissions"); }
			}
		public bool ShouldSerializepermissions() => __pbn__permissions != null;
		public void Resetpermissions() => __pbn__permissions = null;

		private readonly global::System.Collections.Generic.List<StreetInfoData> _street_data = new global::System.Collections.Generic.List<StreetInfoData>();
		[global::ProtoBuf.ProtoMemberAttribute(13)]
		public global::System.Collections.Generic.List<StreetInfoData> street_data
			{
			get { return _street_data; }
			}

		/// <summary>
		/// Like the other nested messages, null means absent and nothing is written. Edits inside
		/// the object after assignment don't notify through this setter.
		/// </summary>
		private GameplayNeighborhoodData _gameplay_data;
		[global::ProtoBuf.ProtoMemberAttribute(9)]
		public GameplayNeighborhoodData gameplay_data
			{
			get { return _gameplay_data; }
			set { if(object.Equals(_gameplay_data,value))return;; _gameplay_data = value; OnPropertyChanged("gameplay_data"); }
			}

		private string __pbn__description;
		[global::ProtoBuf.ProtoMemberAttribute(10)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description
			{
			get { return __pbn__description ?? ""; }
			set { if(string.Equals(__pbn__description, value, global::System.StringComparison.Ordinal))return;; __pbn__description = value; OnPropertyChanged("description"); }
			}
		public bool ShouldSerializedescription() => __pbn__description != null;
		public void Resetdescription() => __pbn__description = null;

		/// <summary>
		/// An absent count and a present 0 both read as 0; ShouldSerializebedroom_count separates
		/// them, and the same holds for bathroom_count below.
		/// </summary>
		private uint? __pbn__bedroom_count;
		[global::ProtoBuf.ProtoMemberAttribute(11)]
		public uint bedroom_count
			{
			get { return __pbn__bedroom_count ?? default(uint); }
			set { if(__pbn__bedroom_count == value)return;; __pbn__bedroom_count = value; OnPropertyChanged("bedroom_count"); }
			}
		public bool ShouldSerializebedroom_count() => __pbn__bedroom_count != null;
		public void Resetbedroom_count() => __pbn__bedroom_count = null;

		private uint? __pbn__bathroom_count;
		[global::ProtoBuf.ProtoMemberAttribute(12)]
		public uint bathroom_count
			{
			get { return __pbn__bathroom_count ?? default(uint); }
			set { if(__pbn__bathroom_count == value)return;; __pbn__bathroom_count = value; OnPropertyChanged("bathroom_count"); }
			}
		public bool ShouldSerializebathroom_count() => __pbn__bathroom_count != null;
		public void Resetbathroom_count() => __pbn__bathroom_count = null;
		/// <summary>
		/// Gives the name, then neighborhood_id as 16 zero-padded uppercase hex digits in
		/// parentheses. Name "Oak" with id 255 yields "Oak (00000000000000FF)". An absent name
		/// reads as "", so the result then begins with a space.
		/// </summary>
		public override string ToString()
			{
            return $"{this.name:X8} ({this.neighborhood_id:X16})";
            }
		}
		
}

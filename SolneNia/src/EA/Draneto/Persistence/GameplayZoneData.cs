/*
 * Declares two protobuf-net message contracts for saved per-zone state: ZoneBedInfoData, a small
 * message of five optional bed counts and flags, and GameplayZoneData, which nests it as field 8
 * beside clock values, household, venue and travel group ids, tracker sub-messages and three
 * repeated lists. Each scalar sits in a nullable backing field behind a non-nullable property.
 * protobuf-net consults the matching ShouldSerialize method, so only fields that were assigned or
 * read are written. The Reset method makes a field unset again. Setters call OnPropertyChanged
 * only when the stored value differs, so repeated identical assignments raise nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.Core;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Every field here is optional and its getter yields 0 or false when unset, so an unwritten
	/// count and an explicit 0 look the same to callers; only the ShouldSerialize methods tell them
	/// apart.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class ZoneBedInfoData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds fields whose numbers this contract does not declare, so protobuf-net can keep them
		/// from a read and write them back on the next save instead of dropping them.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// protobuf-net calls this explicit IExtensible member; the extension store on the field
		/// above is created lazily, only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private uint? __pbn__num_beds;
		[global::ProtoBuf.ProtoMember(1)]
		public uint num_beds
		{
			get { return __pbn__num_beds ?? default(uint); }
			// The early return compares the backing field, not the getter that yields 0 when unset.
			// Assigning 0 to an unset field therefore stores it, so it is written. Use Reset to
			// clear a value already stored.
			set { if (__pbn__num_beds == value) return; __pbn__num_beds = value; OnPropertyChanged(nameof(num_beds)); }
		}
		/// <summary>
		/// Found by protobuf-net through its name pattern; it returns true once any value, 0
		/// included, has been assigned or read.
		/// </summary>
		public bool ShouldSerializenum_beds() => __pbn__num_beds != null;
		/// <summary>
		/// Clears the field without calling OnPropertyChanged, so listeners bound to num_beds are
		/// not told that the getter now yields 0.
		/// </summary>
		public void Resetnum_beds() => __pbn__num_beds = null;


		private bool? __pbn__double_bed_exist;
		[global::ProtoBuf.ProtoMember(2)]
		public bool double_bed_exist
		{
			get { return __pbn__double_bed_exist ?? default(bool); }
			// Same rule as num_beds: null compared with false is not equal, so assigning false to
			// an unset flag stores it and it is then written.
			set { if (__pbn__double_bed_exist == value) return; __pbn__double_bed_exist = value; OnPropertyChanged(nameof(double_bed_exist)); }
		}
		public bool ShouldSerializedouble_bed_exist() => __pbn__double_bed_exist != null;
		public void Resetdouble_bed_exist() => __pbn__double_bed_exist = null;


		private bool? __pbn__kid_bed_exist;
		[global::ProtoBuf.ProtoMember(3)]
		public bool kid_bed_exist
		{
			get { return __pbn__kid_bed_exist ?? default(bool); }
			set { if (__pbn__kid_bed_exist == value) return; __pbn__kid_bed_exist = value; OnPropertyChanged(nameof(kid_bed_exist)); }
		}
		public bool ShouldSerializekid_bed_exist() => __pbn__kid_bed_exist != null;
		public void Resetkid_bed_exist() => __pbn__kid_bed_exist = null;


		private uint? __pbn__alternative_sleeping_spots;
		[global::ProtoBuf.ProtoMember(4)]
		public uint alternative_sleeping_spots
		{
			get { return __pbn__alternative_sleeping_spots ?? default(uint); }
			set { if (__pbn__alternative_sleeping_spots == value) return; __pbn__alternative_sleeping_spots = value; OnPropertyChanged(nameof(alternative_sleeping_spots)); }
		}
		public bool ShouldSerializealternative_sleeping_spots() => __pbn__alternative_sleeping_spots != null;
		public void Resetalternative_sleeping_spots() => __pbn__alternative_sleeping_spots = null;


		private uint? __pbn__university_roommate_beds;
		[global::ProtoBuf.ProtoMember(5)]
		public uint university_roommate_beds
		{
			get { return __pbn__university_roommate_beds ?? default(uint); }
			set { if (__pbn__university_roommate_beds == value) return; __pbn__university_roommate_beds = value; OnPropertyChanged(nameof(university_roommate_beds)); }
		}
		public bool ShouldSerializeuniversity_roommate_beds() => __pbn__university_roommate_beds != null;
		public void Resetuniversity_roommate_beds() => __pbn__university_roommate_beds = null;

	}

	/// <summary>
	/// Sub-message properties such as venue_data and the trackers have no ShouldSerialize pair; a
	/// null reference is what leaves each of them out of the output.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class GameplayZoneData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Written as a varint, so its size grows with the value: 127 takes one byte, 128 takes
		/// two.
		/// </summary>
		private ulong? __pbn__game_time;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong game_time
		{
			get { return __pbn__game_time ?? default(ulong); }
			set { if (__pbn__game_time == value) return; __pbn__game_time = value; OnPropertyChanged(nameof(game_time)); }
		}
		public bool ShouldSerializegame_time() => __pbn__game_time != null;
		public void Resetgame_time() => __pbn__game_time = null;


		private uint? __pbn__clock_speed_mode;
		[global::ProtoBuf.ProtoMember(2)]
		public uint clock_speed_mode
		{
			get { return __pbn__clock_speed_mode ?? default(uint); }
			set { if (__pbn__clock_speed_mode == value) return; __pbn__clock_speed_mode = value; OnPropertyChanged(nameof(clock_speed_mode)); }
		}
		public bool ShouldSerializeclock_speed_mode() => __pbn__clock_speed_mode != null;
		public void Resetclock_speed_mode() => __pbn__clock_speed_mode = null;


		private AllSituationData _situations_data;
		[global::ProtoBuf.ProtoMember(3)]
		public AllSituationData situations_data
		{
			get => _situations_data;
			// The Equals check returns before notifying when old and new match; null to null
			// counts as equal, so clearing an already null sub-message raises nothing.
			set { if (Equals(_situations_data, value)) return; _situations_data = value; OnPropertyChanged(nameof(situations_data)); }
		}


		private VenueData _venue_data;
		[global::ProtoBuf.ProtoMember(4)]
		public VenueData venue_data
		{
			get => _venue_data;
			set { if (Equals(_venue_data, value)) return; _venue_data = value; OnPropertyChanged(nameof(venue_data)); }
		}


		private ulong? __pbn__active_household_id_on_save;
		/// <summary>
		/// FixedSize writes this id as eight bytes whatever its value; as a varint it would take
		/// one byte for 1 but ten for any value at or above 2^63, so ids with high bits set stay at
		/// eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong active_household_id_on_save
		{
			get { return __pbn__active_household_id_on_save ?? default(ulong); }
			set { if (__pbn__active_household_id_on_save == value) return; __pbn__active_household_id_on_save = value; OnPropertyChanged(nameof(active_household_id_on_save)); }
		}
		public bool ShouldSerializeactive_household_id_on_save() => __pbn__active_household_id_on_save != null;
		public void Resetactive_household_id_on_save() => __pbn__active_household_id_on_save = null;


		private ulong? __pbn__lot_owner_household_id_on_save;
		[global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong lot_owner_household_id_on_save
		{
			get { return __pbn__lot_owner_household_id_on_save ?? default(ulong); }
			set { if (__pbn__lot_owner_household_id_on_save == value) return; __pbn__lot_owner_household_id_on_save = value; OnPropertyChanged(nameof(lot_owner_household_id_on_save)); }
		}
		public bool ShouldSerializelot_owner_household_id_on_save() => __pbn__lot_owner_household_id_on_save != null;
		public void Resetlot_owner_household_id_on_save() => __pbn__lot_owner_household_id_on_save = null;


		private ulong? __pbn__venue_type_id_on_save;
		[global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong venue_type_id_on_save
		{
			get { return __pbn__venue_type_id_on_save ?? default(ulong); }
			set { if (__pbn__venue_type_id_on_save == value) return; __pbn__venue_type_id_on_save = value; OnPropertyChanged(nameof(venue_type_id_on_save)); }
		}
		public bool ShouldSerializevenue_type_id_on_save() => __pbn__venue_type_id_on_save != null;
		public void Resetvenue_type_id_on_save() => __pbn__venue_type_id_on_save = null;


		/// <summary>
		/// The nested ZoneBedInfoData is written as a length-prefixed sub-message, and only when
		/// this reference is not null.
		/// </summary>
		private ZoneBedInfoData _bed_info_data;
		[global::ProtoBuf.ProtoMember(8)]
		public ZoneBedInfoData bed_info_data
		{
			get => _bed_info_data;
			set { if (Equals(_bed_info_data, value)) return; _bed_info_data = value; OnPropertyChanged(nameof(bed_info_data)); }
		}


		/// <summary>
		/// Get-only and created empty, so it is never null, and protobuf-net adds the items it
		/// reads into this instance. Adding or removing items raises no OnPropertyChanged. Tag 17
		/// is declared ahead of tags 9 to 16; the wire numbers, not declaration order, identify
		/// each field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17)]
		public List<ZoneCurfewData> curfew_settings { get; } = new List<ZoneCurfewData>();


		/// <summary>
		/// Like the other tracker properties, this replaces the whole object reference; changes
		/// made inside the tracker do not pass through this setter and raise no notification here.
		/// </summary>
		private PersistableCommodityTracker _commodity_tracker;
		[global::ProtoBuf.ProtoMember(9)]
		public PersistableCommodityTracker commodity_tracker
		{
			get => _commodity_tracker;
			set { if (Equals(_commodity_tracker, value)) return; _commodity_tracker = value; OnPropertyChanged(nameof(commodity_tracker)); }
		}


		private PersistableStatisticsTracker _statistics_tracker;
		[global::ProtoBuf.ProtoMember(10)]
		public PersistableStatisticsTracker statistics_tracker
		{
			get => _statistics_tracker;
			set { if (Equals(_statistics_tracker, value)) return; _statistics_tracker = value; OnPropertyChanged(nameof(statistics_tracker)); }
		}


		private PersistableSkillTracker _skill_tracker;
		[global::ProtoBuf.ProtoMember(11)]
		public PersistableSkillTracker skill_tracker
		{
			get => _skill_tracker;
			set { if (Equals(_skill_tracker, value)) return; _skill_tracker = value; OnPropertyChanged(nameof(skill_tracker)); }
		}


		/// <summary>
		/// Held as one fixed list instance, like curfew_settings; tag 18 follows 17 on the wire
		/// even though it is declared between tags 11 and 12.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18)]
		public List<Statistic> architectural_statistics { get; } = new List<Statistic>();


		private ulong? __pbn__active_travel_group_id_on_save;
		/// <summary>
		/// Another fixed-width eight-byte id; see active_household_id_on_save for how the width
		/// compares with a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong active_travel_group_id_on_save
		{
			get { return __pbn__active_travel_group_id_on_save ?? default(ulong); }
			set { if (__pbn__active_travel_group_id_on_save == value) return; __pbn__active_travel_group_id_on_save = value; OnPropertyChanged(nameof(active_travel_group_id_on_save)); }
		}
		public bool ShouldSerializeactive_travel_group_id_on_save() => __pbn__active_travel_group_id_on_save != null;
		public void Resetactive_travel_group_id_on_save() => __pbn__active_travel_group_id_on_save = null;


		private EnsembleServiceData _ensemble_service_data;
		[global::ProtoBuf.ProtoMember(13)]
		public EnsembleServiceData ensemble_service_data
		{
			get => _ensemble_service_data;
			set { if (Equals(_ensemble_service_data, value)) return; _ensemble_service_data = value; OnPropertyChanged(nameof(ensemble_service_data)); }
		}


		private PersistableRankedStatisticTracker _ranked_statistic_tracker;
		[global::ProtoBuf.ProtoMember(14)]
		public PersistableRankedStatisticTracker ranked_statistic_tracker
		{
			get => _ranked_statistic_tracker;
			set { if (Equals(_ranked_statistic_tracker, value)) return; _ranked_statistic_tracker = value; OnPropertyChanged(nameof(ranked_statistic_tracker)); }
		}


		/// <summary>
		/// An unset value reads as -1, matching DefaultValue. As with the other optional fields,
		/// assigning -1 while unset stores it, so it is written.
		/// </summary>
		private int? __pbn__curfew_setting;
		/// <summary>
		/// As a plain int, this field is written in two's complement, so a negative value such as
		/// -1 is sign-extended to 64 bits and takes ten bytes as a varint.
		/// </summary>
		[DefaultValue(-1)]
		[global::ProtoBuf.ProtoMember(15)]
		public int curfew_setting
		{
			get { return __pbn__curfew_setting ?? (-1); }
			set { if (__pbn__curfew_setting == value) return; __pbn__curfew_setting = value; OnPropertyChanged(nameof(curfew_setting)); }
		}
		public bool ShouldSerializecurfew_setting() => __pbn__curfew_setting != null;
		public void Resetcurfew_setting() => __pbn__curfew_setting = null;


		private HiddenSimServiceData _hidden_sim_service_data;
		[global::ProtoBuf.ProtoMember(16)]
		public HiddenSimServiceData hidden_sim_service_data
		{
			get => _hidden_sim_service_data;
			set { if (Equals(_hidden_sim_service_data, value)) return; _hidden_sim_service_data = value; OnPropertyChanged(nameof(hidden_sim_service_data)); }
		}


		/// <summary>
		/// Tag 19 is the highest in this contract; like the other lists, it starts empty and is
		/// filled in place on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19)]
		public List<LotLevelData> lot_level_data { get; } = new List<LotLevelData>();
	}
}

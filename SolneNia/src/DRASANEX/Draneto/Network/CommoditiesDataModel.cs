/*
 * Defines protobuf-net message contracts for commodity, mood, gender-preference, ranked-statistic
 * and life-skill data. Each class derives from BRADATOProtoBuf and implements IExtensible. Every
 * property setter compares the incoming value with the stored one and returns early when they
 * match; otherwise it stores the value and calls OnPropertyChanged with the property's name.
 * Fields marked IsRequired use plain backing fields. Optional scalars use nullable backing fields,
 * paired with ShouldSerializeX and ResetX methods that protobuf-net checks to decide whether a
 * field is present and gets written.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network {
	/// <summary>
	/// Describes one commodity: its id, three icons, a display name, a list of per-state icons and
	/// an optional threshold index. Fields 1 to 7 are the wire tags.
	/// </summary>
	[ProtoContract]
	public class CommodityStaticData: BRADATOProtoBuf, IExtensible {
		/// <summary>
		/// Storage behind IExtensible. protobuf-net keeps fields it reads but this contract does
		/// not declare here, so they can be written back out. The same pattern repeats in every
		/// class below.
		/// </summary>
		IExtension __pbn__extensionData;
		uint commodityId;
		IconInfo posIconInfo;
		IconInfo neutralIconInfo;
		IconInfo negIconInfo;
		LocalizedString commodityName;
		uint? __pbn__threshold_index;
		/// <summary>
		/// Explicit interface implementation, so the method is reachable only through an
		/// IExtensible reference. Extensible.GetExtensionObject creates the backing object on
		/// demand when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// IsRequired makes the field be written even when it holds 0. Without it, protobuf-net
		/// would skip a default-valued field.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint commodity_id {
			get => commodityId;
			set {
				if (commodityId == value)
					return;
				commodityId = value;
				OnPropertyChanged(nameof (commodity_id));
			}
		}
		[ProtoMember(2)]
		public IconInfo pos_icon_info {
			get => posIconInfo;
			set {
				// Static object.Equals handles nulls on either side, then defers to IconInfo's own
				// Equals. Assigning null over null returns early without a notification.
				if (Equals(posIconInfo, value))
					return;
				posIconInfo = value;
				OnPropertyChanged(nameof (pos_icon_info));
			}
		}
		[ProtoMember(3)]
		public IconInfo neutral_icon_info {
			get => neutralIconInfo;
			set {
				if (Equals(neutralIconInfo, value))
					return;
				neutralIconInfo = value;
				OnPropertyChanged(nameof (neutral_icon_info));
			}
		}
		[ProtoMember(4)]
		public IconInfo neg_icon_info {
			get => negIconInfo;
			set {
				if (Equals(negIconInfo, value))
					return;
				negIconInfo = value;
				OnPropertyChanged(nameof (neg_icon_info));
			}
		}
		[ProtoMember(5)]
		public LocalizedString commodity_name {
			get => commodityName;
			set {
				if (Equals(commodityName, value))
					return;
				commodityName = value;
				OnPropertyChanged(nameof (commodity_name));
			}
		}
		/// <summary>
		/// Getter-only and created with the instance, so it is never null. protobuf-net fills it by
		/// adding to the existing list. Adding or removing items never calls OnPropertyChanged,
		/// because no setter runs.
		/// </summary>
		[ProtoMember(6)]
		public List<IconInfo> commodity_states { get; } = new List<IconInfo>();
		[ProtoMember(7)]
		public uint threshold_index {
			get => __pbn__threshold_index.GetValueOrDefault();
			// An unset field reads as 0. Assigning any value, 0 included, to an unset field stores
			// it, so ShouldSerializethreshold_index turns true and the field is written. Every
			// optional property below follows the same rule.
			set {
				if (__pbn__threshold_index == value)
					return;
				__pbn__threshold_index = value;
				OnPropertyChanged(nameof (threshold_index));
			}
		}
		/// <summary>
		/// protobuf-net calls this by naming convention before writing field 7. After
		/// Resetthreshold_index it returns false, and the getter falls back to 0.
		/// </summary>
		public bool ShouldSerializethreshold_index() => __pbn__threshold_index != null;

		/// <summary>
		/// Clears presence without calling OnPropertyChanged, even though threshold_index may then
		/// read differently. For example, 5 becomes 0.
		/// </summary>
		public void Resetthreshold_index() => __pbn__threshold_index = null;
	}

	/// <summary>
	/// Carries four repeated fields as arrays. Nothing here ties their lengths together or checks
	/// that they match.
	/// </summary>
	[ProtoContract]
	public class CommodityUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		/// <summary>
		/// These array fields start as null, not empty. A getter can return null until a value is
		/// assigned or read from the wire.
		/// </summary>
		uint[] commodityIds;
		float[] changeRate;
		uint[] commodityImageIndex;
		ulong[] commodityGuids;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		[ProtoMember(1)]
		public uint[] commodity_ids {
			get => commodityIds;
			set {
				// For arrays, object.Equals compares references only. Assigning a new array with
				// identical contents still stores it and notifies. Writing into the current
				// array's elements never reaches this setter.
				if (Equals(commodityIds, value))
					return;
				commodityIds = value;
				OnPropertyChanged(nameof (commodity_ids));
			}
		}
		[ProtoMember(2)]
		public float[] change_rate {
			get => changeRate;
			set {
				if (Equals(changeRate, value))
					return;
				changeRate = value;
				OnPropertyChanged(nameof (change_rate));
			}
		}
		[ProtoMember(3)]
		public uint[] commodity_image_index {
			get => commodityImageIndex;
			set {
				if (Equals(commodityImageIndex, value))
					return;
				commodityImageIndex = value;
				OnPropertyChanged(nameof (commodity_image_index));
			}
		}
		[ProtoMember(4)]
		public ulong[] commodity_guids {
			get => commodityGuids;
			set {
				if (Equals(commodityGuids, value))
					return;
				commodityGuids = value;
				OnPropertyChanged(nameof (commodity_guids));
			}
		}
	}

	/// <summary>
	/// Reports one commodity's value, rate and state index. Fields 1 to 4 are required. The four
	/// optional fields each keep a presence flag through their nullable backing field.
	/// </summary>
	[ProtoContract]
	public class CommodityProgressUpdate:  BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		ulong commodityId;
		float currentValue;
		float rateOfChange;
		uint commodityStateIndex;
		bool? __pbn__is_rate_change;
		UpdateType? __pbn__update_type;
		uint? __pbn__adjusted_state_index;
		bool? __pbn__affects_plumbob_color;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// FixedSize writes the ulong as a fixed 8-byte value instead of a varint. The other side
		/// must use the same encoding for tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong commodity_id {
			get => commodityId;
			set {
				if (commodityId == value)
					return;
				commodityId = value;
				OnPropertyChanged(nameof (commodity_id));
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public float current_value {
			get => currentValue;
			set {
				// Float equality: assigning NaN when NaN is already stored still compares unequal.
				// The value is stored again and OnPropertyChanged fires on every such assignment.
				if (currentValue == value)
					return;
				currentValue = value;
				OnPropertyChanged(nameof (current_value));
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public float rate_of_change {
			get => rateOfChange;
			set {
				if (rateOfChange == value)
					return;
				rateOfChange = value;
				OnPropertyChanged(nameof (rate_of_change));
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public uint commodity_state_index {
			get => commodityStateIndex;
			set {
				if (commodityStateIndex == value)
					return;
				commodityStateIndex = value;
				OnPropertyChanged(nameof (commodity_state_index));
			}
		}
		[ProtoMember(5)]
		public bool is_rate_change {
			get => __pbn__is_rate_change.GetValueOrDefault();
			set {
				// An unset flag reads as false; assigning false stores it, so it is written.
				if (__pbn__is_rate_change == value)
					return;
				__pbn__is_rate_change = value;
				OnPropertyChanged(nameof (is_rate_change));
			}
		}
		public bool ShouldSerializeis_rate_change() => __pbn__is_rate_change != null;

		public void Resetis_rate_change() => __pbn__is_rate_change = null;
		/// <summary>
		/// DefaultValue(UPDATE) matches what GetValueOrDefault yields (0 is UPDATE). An unset
		/// update_type therefore reads as UPDATE.
		/// </summary>
		[ProtoMember(6), DefaultValue(UpdateType.UPDATE)]
		public UpdateType update_type {
			get => __pbn__update_type.GetValueOrDefault();
			set {
				if (__pbn__update_type == value)
					return;
				__pbn__update_type = value;
				OnPropertyChanged(nameof (update_type));
			}
		}
		public bool ShouldSerializeupdate_type() => __pbn__update_type != null;

		public void Resetupdate_type() => __pbn__update_type = null;
		[ProtoMember(7)]
		public uint adjusted_state_index {
			get => __pbn__adjusted_state_index.GetValueOrDefault();
			set {
				if (__pbn__adjusted_state_index == value)
					return;
				__pbn__adjusted_state_index = value;
				OnPropertyChanged(nameof (adjusted_state_index));
			}
		}
		public bool ShouldSerializeadjusted_state_index() => __pbn__adjusted_state_index != null;

		public void Resetadjusted_state_index() => __pbn__adjusted_state_index = null;
		[ProtoMember(8), DefaultValue(true)]
		public bool affects_plumbob_color {
			// An unset field reads as true, which matches DefaultValue(true). Assigning true while
			// it is unset still stores it and marks the field present.
			get => __pbn__affects_plumbob_color ?? true;
			set {
				if (__pbn__affects_plumbob_color == value)
					return;
				__pbn__affects_plumbob_color = value;
				OnPropertyChanged(nameof (affects_plumbob_color));
			}
		}
		public bool ShouldSerializeaffects_plumbob_color() => __pbn__affects_plumbob_color != null;

		public void Resetaffects_plumbob_color() => __pbn__affects_plumbob_color = null;

		/// <summary>
		/// Wire values for field 6. protobuf-net maps them by their numbers, so changing 0 or 1
		/// changes what existing messages mean.
		/// </summary>
		[ProtoContract]
		public enum UpdateType {
			UPDATE = 0,
			REMOVE = 1
		}
	}

	/// <summary>
	/// Declares only tags 3, 4 and 5, and all three are optional. Fields with any other tag that
	/// arrive on the wire go to the extension data, not to a property.
	/// </summary>
	[ProtoContract]
	public class MoodUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		/// <summary>
		/// Each getter reads 0 while unset, so 0 cannot be told from "not sent" without the
		/// matching ShouldSerialize method.
		/// </summary>
		ulong? __pbn__sim_id;
		ulong? __pbn__mood_key;
		uint? __pbn__mood_intensity;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		[ProtoMember(3)]
		public ulong sim_id {
			get => __pbn__sim_id.GetValueOrDefault();
			set {
				if (__pbn__sim_id == value)
					return;
				__pbn__sim_id = value;
				OnPropertyChanged(nameof (sim_id));
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;

		public void Resetsim_id() => __pbn__sim_id = null;
		[ProtoMember(4)]
		public ulong mood_key {
			get => __pbn__mood_key.GetValueOrDefault();
			set {
				if (__pbn__mood_key == value)
					return;
				__pbn__mood_key = value;
				OnPropertyChanged(nameof (mood_key));
			}
		}
		public bool ShouldSerializemood_key() => __pbn__mood_key != null;

		public void Resetmood_key() => __pbn__mood_key = null;
		[ProtoMember(5)]
		public uint mood_intensity {
			get => __pbn__mood_intensity.GetValueOrDefault();
			set {
				if (__pbn__mood_intensity == value)
					return;
				__pbn__mood_intensity = value;
				OnPropertyChanged(nameof (mood_intensity));
			}
		}
		public bool ShouldSerializemood_intensity() => __pbn__mood_intensity != null;

		public void Resetmood_intensity() => __pbn__mood_intensity = null;
	}

	/// <summary>
	/// Both fields are required, so a serialized message always carries a sim id and a preference,
	/// even when they are 0 or PREFER_NEITHER.
	/// </summary>
	[ProtoContract]
	public class GenderPreferenceUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		ulong simId;
		GenderPreference genderPreference;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id {
			get => simId;
			set {
				if (simId == value)
					return;
				simId = value;
				OnPropertyChanged(nameof (sim_id));
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public GenderPreference gender_preference {
			get => genderPreference;
			set {
				// Enum comparison by underlying value. An undefined number cast into
				// GenderPreference is stored and written as-is.
				if (genderPreference == value)
					return;
				genderPreference = value;
				OnPropertyChanged(nameof (gender_preference));
			}
		}

		/// <summary>
		/// Wire values for field 2. PREFER_NEITHER is 0, which is also what an unassigned
		/// gender_preference holds.
		/// </summary>
		[ProtoContract]
		public enum GenderPreference {
			PREFER_NEITHER = 0,
			PREFER_GUYS = 1,
			PREFER_GIRLS = 2,
			PREFER_BOTH = 3
		}
	}

	/// <summary>
	/// Every field is optional and backed by a nullable. Reading an unset field gives 0 or false,
	/// and presence is reported only through ShouldSerializeX.
	/// </summary>
	[ProtoContract]
	public class RankedStatisticProgressUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		ulong? __pbn__stat_id;
		float? __pbn__change_rate;
		uint? __pbn__rank;
		uint? __pbn__curr_rank_points;
		bool? __pbn__is_rank_change;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// Fixed 8-byte encoding for stat_id here. RankedStatisticRankChangedUpdate declares its
		/// stat_id without FixedSize, so that one is written as a varint.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong stat_id {
			get => __pbn__stat_id.GetValueOrDefault();
			set {
				if (__pbn__stat_id == value)
					return;
				__pbn__stat_id = value;
				OnPropertyChanged(nameof (stat_id));
			}
		}
		public bool ShouldSerializestat_id() => __pbn__stat_id != null;

		public void Resetstat_id() => __pbn__stat_id = null;
		[ProtoMember(2)]
		public float change_rate {
			get => __pbn__change_rate.GetValueOrDefault();
			set {
				// Lifted comparison on float?: null never equals a value, and NaN never equals
				// NaN. Assigning NaN therefore stores and notifies every time, like the
				// non-nullable floats above.
				if (__pbn__change_rate == value)
					return;
				__pbn__change_rate = value;
				OnPropertyChanged(nameof (change_rate));
			}
		}
		public bool ShouldSerializechange_rate() => __pbn__change_rate != null;

		public void Resetchange_rate() => __pbn__change_rate = null;
		[ProtoMember(3)]
		public uint rank {
			get => __pbn__rank.GetValueOrDefault();
			set {
				if (__pbn__rank == value)
					return;
				__pbn__rank = value;
				OnPropertyChanged(nameof (rank));
			}
		}
		public bool ShouldSerializerank() => __pbn__rank != null;

		/// <summary>
		/// Clears rank to "not present" with no notification, so anything bound to rank keeps its
		/// old display until rank is set again.
		/// </summary>
		public void Resetrank() => __pbn__rank = null;
		[ProtoMember(4)]
		public uint curr_rank_points {
			get => __pbn__curr_rank_points.GetValueOrDefault();
			set {
				if (__pbn__curr_rank_points == value)
					return;
				__pbn__curr_rank_points = value;
				OnPropertyChanged(nameof (curr_rank_points));
			}
		}
		public bool ShouldSerializecurr_rank_points() => __pbn__curr_rank_points != null;

		public void Resetcurr_rank_points() => __pbn__curr_rank_points = null;
		[ProtoMember(5)]
		public bool is_rank_change {
			get => __pbn__is_rank_change.GetValueOrDefault();
			set {
				if (__pbn__is_rank_change == value)
					return;
				__pbn__is_rank_change = value;
				OnPropertyChanged(nameof (is_rank_change));
			}
		}
		public bool ShouldSerializeis_rank_change() => __pbn__is_rank_change != null;

		public void Resetis_rank_change() => __pbn__is_rank_change = null;
	}

	/// <summary>
	/// Holds a rank transition as two optional ranks. Nothing here checks that previous_rank
	/// differs from current_rank.
	/// </summary>
	[ProtoContract]
	public class RankedStatisticRankChangedUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		ulong? __pbn__stat_id;
		uint? __pbn__previous_rank;
		uint? __pbn__current_rank;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// No DataFormat is given, so tag 1 uses protobuf-net's default varint encoding for ulong.
		/// </summary>
		[ProtoMember(1)]
		public ulong stat_id {
			get => __pbn__stat_id.GetValueOrDefault();
			set {
				if (__pbn__stat_id == value)
					return;
				__pbn__stat_id = value;
				OnPropertyChanged(nameof (stat_id));
			}
		}
		public bool ShouldSerializestat_id() => __pbn__stat_id != null;

		public void Resetstat_id() => __pbn__stat_id = null;
		[ProtoMember(2)]
		public uint previous_rank {
			get => __pbn__previous_rank.GetValueOrDefault();
			set {
				if (__pbn__previous_rank == value)
					return;
				__pbn__previous_rank = value;
				OnPropertyChanged(nameof (previous_rank));
			}
		}
		public bool ShouldSerializeprevious_rank() => __pbn__previous_rank != null;

		public void Resetprevious_rank() => __pbn__previous_rank = null;
		[ProtoMember(3)]
		public uint current_rank {
			get => __pbn__current_rank.GetValueOrDefault();
			set {
				if (__pbn__current_rank == value)
					return;
				__pbn__current_rank = value;
				OnPropertyChanged(nameof (current_rank));
			}
		}
		public bool ShouldSerializecurrent_rank() => __pbn__current_rank != null;

		public void Resetcurrent_rank() => __pbn__current_rank = null;
	}
	
	/// <summary>
	/// Same nullable-backed pattern as RankedStatisticProgressUpdate, with tags 1 to 5 all
	/// optional.
	/// </summary>
	[ProtoContract]
	public class LifeSkillUpdate: BRADATOProtoBuf, IExtensible {
		IExtension __pbn__extensionData;
		ulong? __pbn__sim_id;
		ulong? __pbn__life_skill_id;
		float? __pbn__curr_value;
		float? __pbn__rate_of_change;
		bool? __pbn__is_from_add;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		[ProtoMember(1)]
		public ulong sim_id {
			get => __pbn__sim_id.GetValueOrDefault();
			set {
				if (__pbn__sim_id == value)
					return;
				__pbn__sim_id = value;
				OnPropertyChanged(nameof (sim_id));
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;

		public void Resetsim_id() => __pbn__sim_id = null;
		[ProtoMember(2)]
		public ulong life_skill_id {
			get => __pbn__life_skill_id.GetValueOrDefault();
			set {
				if (__pbn__life_skill_id == value)
					return;
				__pbn__life_skill_id = value;
				OnPropertyChanged(nameof (life_skill_id));
			}
		}
		public bool ShouldSerializelife_skill_id() => __pbn__life_skill_id != null;

		public void Resetlife_skill_id() => __pbn__life_skill_id = null;
		[ProtoMember(3)]
		public float curr_value {
			get => __pbn__curr_value.GetValueOrDefault();
			set {
				// Reading an unset curr_value gives 0f, the same value an explicit 0f gives. Use
				// ShouldSerializecurr_value to tell the two apart.
				if (__pbn__curr_value == value)
					return;
				__pbn__curr_value = value;
				OnPropertyChanged(nameof (curr_value));
			}
		}
		public bool ShouldSerializecurr_value() => __pbn__curr_value != null;

		public void Resetcurr_value() => __pbn__curr_value = null;
		[ProtoMember(4)]
		public float rate_of_change {
			get => __pbn__rate_of_change.GetValueOrDefault();
			set {
				if (__pbn__rate_of_change == value)
					return;
				__pbn__rate_of_change = value;
				OnPropertyChanged(nameof (rate_of_change));
			}
		}
		public bool ShouldSerializerate_of_change() => __pbn__rate_of_change != null;

		public void Resetrate_of_change() => __pbn__rate_of_change = null;
		[ProtoMember(5)]
		public bool is_from_add {
			// Unset reads as false. Resetis_from_add returns it to that state without calling
			// OnPropertyChanged.
			get => __pbn__is_from_add.GetValueOrDefault();
			set {
				if (__pbn__is_from_add == value)
					return;
				__pbn__is_from_add = value;
				OnPropertyChanged(nameof (is_from_add));
			}
		}
		public bool ShouldSerializeis_from_add() => __pbn__is_from_add != null;

		public void Resetis_from_add() => __pbn__is_from_add = null;
	}
}

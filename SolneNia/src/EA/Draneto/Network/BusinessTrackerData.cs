/*
 * Stores a household's business state for protobuf-net: ids for the household and the business
 * type, two float tuning values, a cached payout, a sim id to act on at load, and three lists of
 * nested manager and slot records. Scalars follow a nullable presence pattern in which getters
 * report 0 when unset and setters call OnPropertyChanged only when the stored value differs. The
 * lists are created with the object and exposed read-only, so deserialization and callers add
 * items to them rather than replacing them, and editing their contents calls no change
 * notification.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System.Collections.Generic;

	[global::ProtoBuf.ProtoContractAttribute()]
	public class BusinessTrackerData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__household_id;
		private ulong? __pbn__business_type;
		private float? __pbn__additional_markup_multiplier;
		private float? __pbn__additional_customer_count;
		private uint? __pbn__rental_unit_payout_cache;
		private ulong? __pbn__sim_id_open_business_on_load;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);



		[global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong household_id
		{
			get => __pbn__household_id.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__household_id == value) return; this.__pbn__household_id = value;
			propGraphVar.OnPropertyChanged("household_id"); }
		}
		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
		public void Resethousehold_id() => __pbn__household_id = null;

		[global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong business_type
		{
			get => __pbn__business_type.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__business_type == value) return; this.__pbn__business_type = value;
			propGraphVar.OnPropertyChanged("business_type"); }
		}
		public bool ShouldSerializebusiness_type() => __pbn__business_type != null;
		public void Resetbusiness_type() => __pbn__business_type = null;

		/// <summary>
		/// A float with no DataFormat is written as a fixed 32-bit value. Because NaN never equals
		/// itself, assigning NaN passes the equality check every time, stores the value and calls
		/// OnPropertyChanged again.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public float additional_markup_multiplier
		{
			get => __pbn__additional_markup_multiplier.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__additional_markup_multiplier == value) return; this.__pbn__additional_markup_multiplier = value;
			propGraphVar.OnPropertyChanged("additional_markup_multiplier"); }
		}
		public bool ShouldSerializeadditional_markup_multiplier() => __pbn__additional_markup_multiplier != null;
		public void Resetadditional_markup_multiplier() => __pbn__additional_markup_multiplier = null;

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public float additional_customer_count
		{
			get => __pbn__additional_customer_count.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__additional_customer_count == value) return; this.__pbn__additional_customer_count = value;
			propGraphVar.OnPropertyChanged("additional_customer_count"); }
		}
		public bool ShouldSerializeadditional_customer_count() => __pbn__additional_customer_count != null;
		public void Resetadditional_customer_count() => __pbn__additional_customer_count = null;

		/// <summary>
		/// Tag numbers, not declaration order, define the message: these scalars take 1, 2, 4, 5, 7
		/// and 9, and the lists below fill 3, 6 and 8, so a new member needs an unused number.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public uint rental_unit_payout_cache
		{
			get => __pbn__rental_unit_payout_cache.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__rental_unit_payout_cache == value) return; this.__pbn__rental_unit_payout_cache = value;
			propGraphVar.OnPropertyChanged("rental_unit_payout_cache"); }
		}
		public bool ShouldSerializerental_unit_payout_cache() => __pbn__rental_unit_payout_cache != null;
		public void Resetrental_unit_payout_cache() => __pbn__rental_unit_payout_cache = null;

		[global::ProtoBuf.ProtoMemberAttribute(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong sim_id_open_business_on_load
		{
			get => __pbn__sim_id_open_business_on_load.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__sim_id_open_business_on_load == value) return; this.__pbn__sim_id_open_business_on_load = value;
			propGraphVar.OnPropertyChanged("sim_id_open_business_on_load"); }
		}
		public bool ShouldSerializesim_id_open_business_on_load() => __pbn__sim_id_open_business_on_load != null;
		public void Resetsim_id_open_business_on_load() => __pbn__sim_id_open_business_on_load = null;

		/// <summary>
		/// business_manager_data and zoneless_business_manager_data hold the same element type
		/// under different tags, so the list an entry is put in decides which list it is read back
		/// into.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public List<BusinessManagerData> business_manager_data { get; } = new List<BusinessManagerData>();

		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public List<AdditionalEmployeeSlotData> additional_employee_slot_data { get; } = new List<AdditionalEmployeeSlotData>();

		/// <summary>
		/// An empty list writes nothing, so an empty list and a missing one read back the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public List<BusinessManagerData> zoneless_business_manager_data { get; } = new List<BusinessManagerData>();
	}
}

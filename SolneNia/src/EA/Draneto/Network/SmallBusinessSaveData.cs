/*
 * Holds the protobuf-net save record of a small business, using three kinds of member. Optional
 * numbers and flags use nullable backing fields with ShouldSerialize and Reset methods, as do the
 * two strings, whose getters turn null into an empty string. Reference members (income data, icon,
 * localized keys and the two id arrays) have no such methods; their getters return the stored
 * value, possibly null, and protobuf-net leaves null members out. The four lists are get-only and
 * created with the object, so a read adds items into them. Every setter calls the inherited
 * OnPropertyChanged only when its comparison reports a change.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SmallBusinessSaveData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Keeps tags the contract does not declare, so a round trip through this class does not
		/// drop them.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Reference-typed backing fields need no nullable wrapper: null is the unset state and the
		/// getters hand it back as is.
		/// </summary>
		private SmallBusinessIncomeData __pbn__small_business_income_data;

		private string __pbn__name;

		private string __pbn__description;

		private ResourceKey __pbn__icon;

		private uint? __pbn__business_xp_on_open;

		private bool? __pbn__had_ticket_machine_once;

		private bool? __pbn__had_employee_once;

		private bool? __pbn__had_light_retail_surface_once;

		private bool? __pbn__business_has_been_autocreated;

		private ulong[] __pbn__allowed_zone_ids;

		private LocalizedString __pbn__name_key;

		private LocalizedString __pbn__description_key;

		private ulong? __pbn__transferred_sim_id;

		private ulong[] __pbn__business_visitors_ids;

		/// <summary>
		/// These lists are never null and have no setter; protobuf-net appends decoded items to
		/// them, and adding or removing items calls no OnPropertyChanged.
		/// </summary>
		[ProtoMember(2)]
		public List<BucksData> bucks_data { get; } = new List<BucksData>();

		[ProtoMember(3)]
		public List<ClubConductRule> customer_rules { get; } = new List<ClubConductRule>();

		[ProtoMember(4)]
		public List<ClubCriteria> attendance_criteria { get; } = new List<ClubCriteria>();

		[ProtoMember(8)]
		public List<SmallBusinessEmployeeData> employee_data { get; } = new List<SmallBusinessEmployeeData>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public SmallBusinessIncomeData small_business_income_data
		{
			get
			{
				return __pbn__small_business_income_data;
			}
			set
			{
				var smallBusinessSaveData = this;
				// object.Equals is true for the same instance, so assigning back an instance that
				// was changed in place raises no notice; for distinct instances the result depends
				// on the type's own Equals.
				if (!object.Equals(__pbn__small_business_income_data, value))
				{
					__pbn__small_business_income_data = value;
					smallBusinessSaveData.OnPropertyChanged("small_business_income_data");
				}
			}
		}

		[ProtoMember(5)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get
			{
				// Readers never see null, but ShouldSerializename still tells an unset name from
				// one set to an empty string.
				return __pbn__name ?? "";
			}
			set
			{
				var smallBusinessSaveData = this;
				// string.Equals is ordinal and treats null and "" as different, so setting "" on
				// an unset name stores it and notifies, while setting null clears it as Resetname
				// does but also notifies.
				if (!string.Equals(__pbn__name, value))
				{
					__pbn__name = value;
					smallBusinessSaveData.OnPropertyChanged("name");
				}
			}
		}

		public bool ShouldSerializename()
		{
			return __pbn__name != null;
		}

		public void Resetname()
		{
			// Unlike setting null through the property, this clears without calling
			// OnPropertyChanged.
			__pbn__name = null;
		}

		[ProtoMember(6)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description
		{
			get
			{
				return __pbn__description ?? "";
			}
			set
			{
				var smallBusinessSaveData = this;
				if (!string.Equals(__pbn__description, value))
				{
					__pbn__description = value;
					smallBusinessSaveData.OnPropertyChanged("description");
				}
			}
		}

		public bool ShouldSerializedescription()
		{
			return __pbn__description != null;
		}

		public void Resetdescription()
		{
			__pbn__description = null;
		}

		[ProtoMember(7)]
		public ResourceKey icon
		{
			get
			{
				return __pbn__icon;
			}
			set
			{
				var smallBusinessSaveData = this;
				// Same instance check as small_business_income_data; setting null clears the icon
				// so it is no longer written.
				if (!object.Equals(__pbn__icon, value))
				{
					__pbn__icon = value;
					smallBusinessSaveData.OnPropertyChanged("icon");
				}
			}
		}

		[ProtoMember(9)]
		public uint business_xp_on_open
		{
			get
			{
				return __pbn__business_xp_on_open.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				if (__pbn__business_xp_on_open != value)
				{
					__pbn__business_xp_on_open = value;
					smallBusinessSaveData.OnPropertyChanged("business_xp_on_open");
				}
			}
		}

		public bool ShouldSerializebusiness_xp_on_open()
		{
			return __pbn__business_xp_on_open.HasValue;
		}

		public void Resetbusiness_xp_on_open()
		{
			__pbn__business_xp_on_open = null;
		}

		[ProtoMember(10)]
		public bool had_ticket_machine_once
		{
			get
			{
				return __pbn__had_ticket_machine_once.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				// Each flag is three-state underneath (unset, false, true), and the getter folds
				// unset into false.
				if (__pbn__had_ticket_machine_once != value)
				{
					__pbn__had_ticket_machine_once = value;
					smallBusinessSaveData.OnPropertyChanged("had_ticket_machine_once");
				}
			}
		}

		public bool ShouldSerializehad_ticket_machine_once()
		{
			return __pbn__had_ticket_machine_once.HasValue;
		}

		public void Resethad_ticket_machine_once()
		{
			__pbn__had_ticket_machine_once = null;
		}

		[ProtoMember(11)]
		public bool had_employee_once
		{
			get
			{
				return __pbn__had_employee_once.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				if (__pbn__had_employee_once != value)
				{
					__pbn__had_employee_once = value;
					smallBusinessSaveData.OnPropertyChanged("had_employee_once");
				}
			}
		}

		public bool ShouldSerializehad_employee_once()
		{
			return __pbn__had_employee_once.HasValue;
		}

		public void Resethad_employee_once()
		{
			__pbn__had_employee_once = null;
		}

		[ProtoMember(12)]
		public bool had_light_retail_surface_once
		{
			get
			{
				return __pbn__had_light_retail_surface_once.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				if (__pbn__had_light_retail_surface_once != value)
				{
					__pbn__had_light_retail_surface_once = value;
					smallBusinessSaveData.OnPropertyChanged("had_light_retail_surface_once");
				}
			}
		}

		public bool ShouldSerializehad_light_retail_surface_once()
		{
			return __pbn__had_light_retail_surface_once.HasValue;
		}

		public void Resethad_light_retail_surface_once()
		{
			__pbn__had_light_retail_surface_once = null;
		}

		[ProtoMember(13)]
		public bool business_has_been_autocreated
		{
			get
			{
				return __pbn__business_has_been_autocreated.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				if (__pbn__business_has_been_autocreated != value)
				{
					__pbn__business_has_been_autocreated = value;
					smallBusinessSaveData.OnPropertyChanged("business_has_been_autocreated");
				}
			}
		}

		public bool ShouldSerializebusiness_has_been_autocreated()
		{
			return __pbn__business_has_been_autocreated.HasValue;
		}

		public void Resetbusiness_has_been_autocreated()
		{
			__pbn__business_has_been_autocreated = null;
		}

		/// <summary>
		/// FixedSize makes protobuf-net write each id as an 8-byte fixed64 rather than a varint.
		/// </summary>
		[ProtoMember(14, DataFormat = DataFormat.FixedSize)]
		public ulong[] allowed_zone_ids
		{
			get
			{
				return __pbn__allowed_zone_ids;
			}
			set
			{
				var smallBusinessSaveData = this;
				// Arrays compare by reference here, so a new array with the same ids notifies,
				// while editing the array returned by the getter changes the stored data with no
				// notice.
				if (!object.Equals(__pbn__allowed_zone_ids, value))
				{
					__pbn__allowed_zone_ids = value;
					smallBusinessSaveData.OnPropertyChanged("allowed_zone_ids");
				}
			}
		}

		[ProtoMember(15)]
		public LocalizedString name_key
		{
			get
			{
				return __pbn__name_key;
			}
			set
			{
				var smallBusinessSaveData = this;
				// The name and description keys use the same instance check, and null leaves them
				// out of the output.
				if (!object.Equals(__pbn__name_key, value))
				{
					__pbn__name_key = value;
					smallBusinessSaveData.OnPropertyChanged("name_key");
				}
			}
		}

		[ProtoMember(16)]
		public LocalizedString description_key
		{
			get
			{
				return __pbn__description_key;
			}
			set
			{
				var smallBusinessSaveData = this;
				if (!object.Equals(__pbn__description_key, value))
				{
					__pbn__description_key = value;
					smallBusinessSaveData.OnPropertyChanged("description_key");
				}
			}
		}

		/// <summary>
		/// Unlike the id arrays, this single id has a nullable backing field, so an explicit 0 is
		/// kept apart from unset and written.
		/// </summary>
		[ProtoMember(17, DataFormat = DataFormat.FixedSize)]
		public ulong transferred_sim_id
		{
			get
			{
				return __pbn__transferred_sim_id.GetValueOrDefault();
			}
			set
			{
				var smallBusinessSaveData = this;
				if (__pbn__transferred_sim_id != value)
				{
					__pbn__transferred_sim_id = value;
					smallBusinessSaveData.OnPropertyChanged("transferred_sim_id");
				}
			}
		}

		public bool ShouldSerializetransferred_sim_id()
		{
			return __pbn__transferred_sim_id.HasValue;
		}

		public void Resettransferred_sim_id()
		{
			__pbn__transferred_sim_id = null;
		}

		[ProtoMember(18, DataFormat = DataFormat.FixedSize)]
		public ulong[] business_visitors_ids
		{
			get
			{
				return __pbn__business_visitors_ids;
			}
			set
			{
				var smallBusinessSaveData = this;
				// Same reference comparison as allowed_zone_ids; assigning null removes the
				// visitor list from the output.
				if (!object.Equals(__pbn__business_visitors_ids, value))
				{
					__pbn__business_visitors_ids = value;
					smallBusinessSaveData.OnPropertyChanged("business_visitors_ids");
				}
			}
		}
	}
}

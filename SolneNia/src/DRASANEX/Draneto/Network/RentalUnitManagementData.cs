/*
 * Describes the management state of one rental unit: a required zone id, optional flags and ids,
 * two sub-messages and an optional remaining lease. Each optional scalar has a nullable backing
 * field behind a non-null property that reads false or 0 when absent. Its ShouldSerialize and
 * Reset methods act on the raw nullable. Setters store the value and call OnPropertyChanged only
 * on change, and Reset methods clear a field without notifying.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class RentalUnitManagementData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__zone_id;

		private bool? __pbn__is_application_process;

		private ulong? __pbn__house_description_id;

		private bool? __pbn__is_tenant_view;

		private RentalUnitBusinessDataUpdate __pbn__business_data_update;

		private PotentialTenantApplicationHouseholds __pbn__potential_tenants;

		private uint? __pbn__remaining_lease;

		private ulong? __pbn__npc_property_owner_household_id;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize encodes the id as a fixed 8-byte value instead of a varint. A zone id of 1
		/// therefore takes 8 bytes rather than 1, and large ids never take more than 8. As a
		/// required member it is written even when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				if (__pbn__zone_id != value)
				{
					__pbn__zone_id = value;
					rentalUnitManagementData.OnPropertyChanged("zone_id");
				}
			}
		}

		[ProtoMember(2)]
		[DefaultValue(false)]
		public bool is_application_process
		{
			get
			{
				return __pbn__is_application_process ?? false;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				// The setter compares the backing field, so assigning false to an unset field
				// stores it and raises a change event.
				if (__pbn__is_application_process != value)
				{
					__pbn__is_application_process = value;
					rentalUnitManagementData.OnPropertyChanged("is_application_process");
				}
			}
		}

		public bool ShouldSerializeis_application_process()
		{
			return __pbn__is_application_process.HasValue;
		}

		public void Resetis_application_process()
		{
			__pbn__is_application_process = null;
		}

		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong house_description_id
		{
			get
			{
				return __pbn__house_description_id ?? 0;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				// Nullable comparison: null != 0 is true, so a first assignment of 0 counts as a
				// change and notifies. The id also uses the fixed 8-byte encoding but, unlike
				// zone_id, is written only after an assignment.
				if (__pbn__house_description_id != value)
				{
					__pbn__house_description_id = value;
					rentalUnitManagementData.OnPropertyChanged("house_description_id");
				}
			}
		}

		public bool ShouldSerializehouse_description_id()
		{
			return __pbn__house_description_id.HasValue;
		}

		public void Resethouse_description_id()
		{
			__pbn__house_description_id = null;
		}

		[ProtoMember(4)]
		[DefaultValue(false)]
		public bool is_tenant_view
		{
			get
			{
				return __pbn__is_tenant_view ?? false;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				if (__pbn__is_tenant_view != value)
				{
					__pbn__is_tenant_view = value;
					rentalUnitManagementData.OnPropertyChanged("is_tenant_view");
				}
			}
		}

		public bool ShouldSerializeis_tenant_view()
		{
			return __pbn__is_tenant_view.HasValue;
		}

		public void Resetis_tenant_view()
		{
			__pbn__is_tenant_view = null;
		}

		[ProtoMember(5)]
		public RentalUnitBusinessDataUpdate business_data_update
		{
			get
			{
				return __pbn__business_data_update;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				// Sub-messages have no ShouldSerialize pair: null means absent. The object.Equals
				// check skips both storing and notifying when the new value equals the current
				// one.
				if (!object.Equals((object)__pbn__business_data_update, (object)value))
				{
					__pbn__business_data_update = value;
					rentalUnitManagementData.OnPropertyChanged("business_data_update");
				}
			}
		}

		[ProtoMember(6)]
		public PotentialTenantApplicationHouseholds potential_tenants
		{
			get
			{
				// The getter returns the stored instance itself, so changes made through it bypass
				// this setter and raise no notification here.
				return __pbn__potential_tenants;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				if (!object.Equals((object)__pbn__potential_tenants, (object)value))
				{
					__pbn__potential_tenants = value;
					rentalUnitManagementData.OnPropertyChanged("potential_tenants");
				}
			}
		}

		/// <summary>
		/// Reads 0 both when the lease was never set and when it was set to 0;
		/// ShouldSerializeremaining_lease tells the two apart.
		/// </summary>
		[ProtoMember(7)]
		public uint remaining_lease
		{
			get
			{
				return __pbn__remaining_lease ?? 0;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				if (__pbn__remaining_lease != value)
				{
					__pbn__remaining_lease = value;
					rentalUnitManagementData.OnPropertyChanged("remaining_lease");
				}
			}
		}

		public bool ShouldSerializeremaining_lease()
		{
			return __pbn__remaining_lease.HasValue;
		}

		public void Resetremaining_lease()
		{
			__pbn__remaining_lease = null;
		}

		/// <summary>
		/// Reads 0 when absent; assigning 0 to an unset field stores it, so the field is written.
		/// </summary>
		[ProtoMember(8)]
		public ulong npc_property_owner_household_id
		{
			get
			{
				return __pbn__npc_property_owner_household_id ?? 0;
			}
			set
			{
				RentalUnitManagementData rentalUnitManagementData = this;
				if (__pbn__npc_property_owner_household_id != value)
				{
					__pbn__npc_property_owner_household_id = value;
					rentalUnitManagementData.OnPropertyChanged("npc_property_owner_household_id");
				}
			}
		}

		public bool ShouldSerializenpc_property_owner_household_id()
		{
			return __pbn__npc_property_owner_household_id.HasValue;
		}

		public void Resetnpc_property_owner_household_id()
		{
			__pbn__npc_property_owner_household_id = null;
		}
	}
}

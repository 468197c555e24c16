/*
 * Holds the protobuf-net save record of a rental unit: eight optional numeric and flag fields,
 * numbered 1 to 8, plus extension data for tags the contract does not declare. Each field follows
 * the same pattern. A nullable backing field uses null to mean absent, and the getter maps null to
 * 0 or false. The setter stores the value and calls the inherited OnPropertyChanged only when it
 * changes. ShouldSerialize and Reset methods, found by name by protobuf-net, decide whether the
 * field is written and clear it.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class RentalUnitSaveData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Created on demand by GetExtensionObject; protobuf-net keeps unrecognised tags from a
		/// read message here so they are written back on the next save.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// A null backing field means the member was never set or was reset, so it is left out of
		/// the output; a stored 0 is a different state and is written.
		/// </summary>
		private uint? __pbn__overdue_rent;

		private uint? __pbn__max_rent;

		private bool? __pbn__tenant_alert_visible;

		private ulong? __pbn__rent_overdue_time;

		private uint? __pbn__due_rent;

		private uint? __pbn__paid_rent_awaiting_transfer;

		private bool? __pbn__has_tenant_ever_paid_rent;

		private bool? __pbn__has_tenant_ever_received_rent_bill;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The backing field is passed by ref so the helper can create the extension object and
			// store it in this instance when createIfMissing is true.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint overdue_rent
		{
			get
			{
				// Unset and an explicit 0 both read as 0 here; only ShouldSerializeoverdue_rent
				// tells them apart.
				return __pbn__overdue_rent.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				// Compares the backing field, so assigning 0 to an unset field stores it, raises a
				// notice and it is written.
				if (__pbn__overdue_rent != value)
				{
					__pbn__overdue_rent = value;
					rentalUnitSaveData.OnPropertyChanged("overdue_rent");
				}
			}
		}

		public bool ShouldSerializeoverdue_rent()
		{
			return __pbn__overdue_rent.HasValue;
		}

		public void Resetoverdue_rent()
		{
			// Clearing goes straight to the field and, unlike the setter, calls no
			// OnPropertyChanged, so listeners are not told of the reset.
			__pbn__overdue_rent = null;
		}

		[ProtoMember(2)]
		public uint max_rent
		{
			get
			{
				return __pbn__max_rent.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				// The lifted comparison treats null as differing from every value: unset != 7 is
				// true and 7 != 7 is false, so only a real change notifies.
				if (__pbn__max_rent != value)
				{
					__pbn__max_rent = value;
					rentalUnitSaveData.OnPropertyChanged("max_rent");
				}
			}
		}

		public bool ShouldSerializemax_rent()
		{
			return __pbn__max_rent.HasValue;
		}

		public void Resetmax_rent()
		{
			__pbn__max_rent = null;
		}

		[ProtoMember(3)]
		public bool tenant_alert_visible
		{
			get
			{
				return __pbn__tenant_alert_visible.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__tenant_alert_visible != value)
				{
					__pbn__tenant_alert_visible = value;
					rentalUnitSaveData.OnPropertyChanged("tenant_alert_visible");
				}
			}
		}

		public bool ShouldSerializetenant_alert_visible()
		{
			return __pbn__tenant_alert_visible.HasValue;
		}

		public void Resettenant_alert_visible()
		{
			__pbn__tenant_alert_visible = null;
		}

		/// <summary>
		/// With no DataFormat given, protobuf-net writes this ulong as a varint, so small values
		/// take fewer bytes than a fixed 8.
		/// </summary>
		[ProtoMember(4)]
		public ulong rent_overdue_time
		{
			get
			{
				return __pbn__rent_overdue_time.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__rent_overdue_time != value)
				{
					__pbn__rent_overdue_time = value;
					rentalUnitSaveData.OnPropertyChanged("rent_overdue_time");
				}
			}
		}
		public bool ShouldSerializerent_overdue_time()
		{
			return __pbn__rent_overdue_time.HasValue;
		}

		public void Resetrent_overdue_time()
		{
			__pbn__rent_overdue_time = null;
		}

		[ProtoMember(5)]
		public uint due_rent
		{
			get
			{
				return __pbn__due_rent.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__due_rent != value)
				{
					__pbn__due_rent = value;
					rentalUnitSaveData.OnPropertyChanged("due_rent");
				}
			}
		}

		public bool ShouldSerializedue_rent()
		{
			return __pbn__due_rent.HasValue;
		}

		public void Resetdue_rent()
		{
			__pbn__due_rent = null;
		}

		[ProtoMember(6)]
		public uint paid_rent_awaiting_transfer
		{
			get
			{
				return __pbn__paid_rent_awaiting_transfer.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__paid_rent_awaiting_transfer != value)
				{
					__pbn__paid_rent_awaiting_transfer = value;
					rentalUnitSaveData.OnPropertyChanged("paid_rent_awaiting_transfer");
				}
			}
		}
		public bool ShouldSerializepaid_rent_awaiting_transfer()
		{
			// Returns true after any assignment, including 0, until
			// Resetpaid_rent_awaiting_transfer clears the field.
			return __pbn__paid_rent_awaiting_transfer.HasValue;
		}

		public void Resetpaid_rent_awaiting_transfer()
		{
			__pbn__paid_rent_awaiting_transfer = null;
		}

		[ProtoMember(7)]
		public bool has_tenant_ever_paid_rent
		{
			get
			{
				return __pbn__has_tenant_ever_paid_rent.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__has_tenant_ever_paid_rent != value)
				{
					__pbn__has_tenant_ever_paid_rent = value;
					rentalUnitSaveData.OnPropertyChanged("has_tenant_ever_paid_rent");
				}
			}
		}
		public bool ShouldSerializehas_tenant_ever_paid_rent()
		{
			return __pbn__has_tenant_ever_paid_rent.HasValue;
		}

		public void Resethas_tenant_ever_paid_rent()
		{
			__pbn__has_tenant_ever_paid_rent = null;
		}

		/// <summary>
		/// Like the other flags, false is the default; assigning false to an unset flag still
		/// stores it, so it is written.
		/// </summary>
		[ProtoMember(8)]
		public bool has_tenant_ever_received_rent_bill
		{
			get
			{
				return __pbn__has_tenant_ever_received_rent_bill.GetValueOrDefault();
			}
			set
			{
				var rentalUnitSaveData = this;
				if (__pbn__has_tenant_ever_received_rent_bill != value)
				{
					__pbn__has_tenant_ever_received_rent_bill = value;
					rentalUnitSaveData.OnPropertyChanged("has_tenant_ever_received_rent_bill");
				}
			}
		}
		public bool ShouldSerializehas_tenant_ever_received_rent_bill()
		{
			return __pbn__has_tenant_ever_received_rent_bill.HasValue;
		}

		public void Resethas_tenant_ever_received_rent_bill()
		{
			__pbn__has_tenant_ever_received_rent_bill = null;
		}
	}
}

/*
 * Carries a sim id, zone id and household id, all required, plus an optional household name. The
 * ids use plain ulong backing fields with no presence tracking, so they are written even when 0.
 * Only household_name keeps null as "absent", behind a getter that returns "".
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SwitchActiveHouseholdControl : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private ulong __pbn__zone_id;

		private ulong __pbn__household_id;

		private string __pbn__household_name;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id;
			}
			set
			{
				SwitchActiveHouseholdControl switchActiveHouseholdControl = this;
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					switchActiveHouseholdControl.OnPropertyChanged("sim_id");
				}
			}
		}

		/// <summary>
		/// Unlike sim_id and household_id, which go out as varints, the zone id is sent as a fixed
		/// 8-byte value.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id;
			}
			set
			{
				SwitchActiveHouseholdControl switchActiveHouseholdControl = this;
				if (__pbn__zone_id != value)
				{
					__pbn__zone_id = value;
					switchActiveHouseholdControl.OnPropertyChanged("zone_id");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public ulong household_id
		{
			get
			{
				return __pbn__household_id;
			}
			set
			{
				SwitchActiveHouseholdControl switchActiveHouseholdControl = this;
				if (__pbn__household_id != value)
				{
					__pbn__household_id = value;
					switchActiveHouseholdControl.OnPropertyChanged("household_id");
				}
			}
		}

		[ProtoMember(4)]
		[DefaultValue("")]
		public string household_name
		{
			get
			{
				return __pbn__household_name ?? "";
			}
			set
			{
				SwitchActiveHouseholdControl switchActiveHouseholdControl = this;
				// Ordinal comparison. Assigning "" to an unset name stores it, so
				// ShouldSerializehousehold_name turns true and an empty name is sent.
				// Resethousehold_name returns it to absent without a change event.
				if (!string.Equals(__pbn__household_name, value, StringComparison.Ordinal))
				{
					__pbn__household_name = value;
					switchActiveHouseholdControl.OnPropertyChanged("household_name");
				}
			}
		}

		public bool ShouldSerializehousehold_name()
		{
			return __pbn__household_name != null;
		}

		public void Resethousehold_name()
		{
			__pbn__household_name = null;
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Account record read and written with protobuf-net. Numbers in ProtoMember are the wire tags
	/// and must stay unchanged for saved data to read back. Optional scalars keep a nullable
	/// backing field so "unset" differs from "set to the default".
	/// </summary>
	[ProtoContract]
	public class AccountData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__nucleus_id;

		private string __pbn__persona_name;

		private string __pbn__email;

		private ulong? __pbn__created;

		private ulong? __pbn__last_login;

		private UiOptionsData __pbn__ui_options;

		private string __pbn__client_version;

		private ulong? __pbn__save_slot_id;

		private GameplayAccountData __pbn__gameplay_account_data;

		private string __pbn__client_version_at_creation;

		private ulong? __pbn__number_of_saves;

		private ulong? __pbn__number_of_saves_mods;

		private ulong? __pbn__number_of_saves_script_mods;

		private bool? __pbn__is_pack_usage_telemetry_version;

		/// <summary>
		/// Required, so it is written even when 0. FixedSize encodes it as a fixed 8 bytes rather
		/// than a varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong nucleus_id
		{
			get
			{
				return __pbn__nucleus_id;
			}
			set
			{
				AccountData accountData = this;
				// Required fields have no presence flag, so the backing field itself is compared.
				if (__pbn__nucleus_id != value)
				{
					__pbn__nucleus_id = value;
					accountData.OnPropertyChanged("nucleus_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public string persona_name
		{
			get
			{
				return __pbn__persona_name;
			}
			set
			{
				AccountData accountData = this;
				if (!string.Equals(__pbn__persona_name, value, StringComparison.Ordinal))
				{
					__pbn__persona_name = value;
					accountData.OnPropertyChanged("persona_name");
				}
			}
		}

		[DefaultValue("")]
		[ProtoMember(3)]
		public string email
		{
			get
			{
				return __pbn__email ?? "";
			}
			set
			{
				AccountData accountData = this;
				// An unset email reads as "" but is null underneath, so assigning "" counts as a
				// change, raises the event and makes the field present.
				if (!string.Equals(__pbn__email, value, StringComparison.Ordinal))
				{
					__pbn__email = value;
					accountData.OnPropertyChanged("email");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls ShouldSerializeX to decide whether X is written; presence means the
		/// field is non-null, not non-empty.
		/// </summary>
		public bool ShouldSerializeemail()
		{
			return __pbn__email != null;
		}

		/// <summary>
		/// Reset clears presence so the field is omitted again; it raises no change notification.
		/// </summary>
		public void Resetemail()
		{
			__pbn__email = null;
		}

		[ProtoMember(4)]
		public ulong created
		{
			get
			{
				return __pbn__created ?? 0;
			}
			set
			{
				AccountData accountData = this;
				// Compares the backing field, not the getter, so assigning 0 to an unset value
				// stores it: an event fires and the value is written.
				if (__pbn__created != value)
				{
					__pbn__created = value;
					accountData.OnPropertyChanged("created");
				}
			}
		}

		public bool ShouldSerializecreated()
		{
			return __pbn__created.HasValue;
		}

		public void Resetcreated()
		{
			__pbn__created = null;
		}

		[ProtoMember(5)]
		public ulong last_login
		{
			get
			{
				return __pbn__last_login ?? 0;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__last_login != value)
				{
					__pbn__last_login = value;
					accountData.OnPropertyChanged("last_login");
				}
			}
		}

		public bool ShouldSerializelast_login()
		{
			return __pbn__last_login.HasValue;
		}

		public void Resetlast_login()
		{
			__pbn__last_login = null;
		}

		[ProtoMember(9)]
		public UiOptionsData ui_options
		{
			get
			{
				return __pbn__ui_options;
			}
			set
			{
				AccountData accountData = this;
				if (!object.Equals(__pbn__ui_options, value))
				{
					__pbn__ui_options = value;
					accountData.OnPropertyChanged("ui_options");
				}
			}
		}

		[DefaultValue("")]
		[ProtoMember(10)]
		public string client_version
		{
			get
			{
				return __pbn__client_version ?? "";
			}
			set
			{
				AccountData accountData = this;
				if (!string.Equals(__pbn__client_version, value, StringComparison.Ordinal))
				{
					__pbn__client_version = value;
					accountData.OnPropertyChanged("client_version");
				}
			}
		}

		public bool ShouldSerializeclient_version()
		{
			return __pbn__client_version != null;
		}

		public void Resetclient_version()
		{
			__pbn__client_version = null;
		}

		/// <summary>
		/// FixedSize: always 8 bytes on the wire.
		/// </summary>
		[ProtoMember(12, DataFormat = DataFormat.FixedSize)]
		public ulong save_slot_id
		{
			get
			{
				return __pbn__save_slot_id ?? 0;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__save_slot_id != value)
				{
					__pbn__save_slot_id = value;
					accountData.OnPropertyChanged("save_slot_id");
				}
			}
		}

		public bool ShouldSerializesave_slot_id()
		{
			return __pbn__save_slot_id.HasValue;
		}

		public void Resetsave_slot_id()
		{
			__pbn__save_slot_id = null;
		}

		[ProtoMember(14)]
		public GameplayAccountData gameplay_account_data
		{
			get
			{
				return __pbn__gameplay_account_data;
			}
			set
			{
				AccountData accountData = this;
				if (!object.Equals(__pbn__gameplay_account_data, value))
				{
					__pbn__gameplay_account_data = value;
					accountData.OnPropertyChanged("gameplay_account_data");
				}
			}
		}

		[DefaultValue("")]
		[ProtoMember(17)]
		public string client_version_at_creation
		{
			get
			{
				return __pbn__client_version_at_creation ?? "";
			}
			set
			{
				AccountData accountData = this;
				if (!string.Equals(__pbn__client_version_at_creation, value, StringComparison.Ordinal))
				{
					__pbn__client_version_at_creation = value;
					accountData.OnPropertyChanged("client_version_at_creation");
				}
			}
		}

		public bool ShouldSerializeclient_version_at_creation()
		{
			return __pbn__client_version_at_creation != null;
		}

		public void Resetclient_version_at_creation()
		{
			__pbn__client_version_at_creation = null;
		}

		[ProtoMember(18)]
		public ulong number_of_saves
		{
			get
			{
				return __pbn__number_of_saves ?? 0;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__number_of_saves != value)
				{
					__pbn__number_of_saves = value;
					accountData.OnPropertyChanged("number_of_saves");
				}
			}
		}

		public bool ShouldSerializenumber_of_saves()
		{
			return __pbn__number_of_saves.HasValue;
		}

		public void Resetnumber_of_saves()
		{
			__pbn__number_of_saves = null;
		}

		[ProtoMember(19)]
		public ulong number_of_saves_mods
		{
			get
			{
				return __pbn__number_of_saves_mods ?? 0;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__number_of_saves_mods != value)
				{
					__pbn__number_of_saves_mods = value;
					accountData.OnPropertyChanged("number_of_saves_mods");
				}
			}
		}

		public bool ShouldSerializenumber_of_saves_mods()
		{
			return __pbn__number_of_saves_mods.HasValue;
		}

		public void Resetnumber_of_saves_mods()
		{
			__pbn__number_of_saves_mods = null;
		}

		[ProtoMember(20)]
		public ulong number_of_saves_script_mods
		{
			get
			{
				return __pbn__number_of_saves_script_mods ?? 0;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__number_of_saves_script_mods != value)
				{
					__pbn__number_of_saves_script_mods = value;
					accountData.OnPropertyChanged("number_of_saves_script_mods");
				}
			}
		}

		public bool ShouldSerializenumber_of_saves_script_mods()
		{
			return __pbn__number_of_saves_script_mods.HasValue;
		}

		public void Resetnumber_of_saves_script_mods()
		{
			__pbn__number_of_saves_script_mods = null;
		}

		[ProtoMember(21)]
		public bool is_pack_usage_telemetry_version
		{
			get
			{
				return __pbn__is_pack_usage_telemetry_version ?? false;
			}
			set
			{
				AccountData accountData = this;
				if (__pbn__is_pack_usage_telemetry_version != value)
				{
					__pbn__is_pack_usage_telemetry_version = value;
					accountData.OnPropertyChanged("is_pack_usage_telemetry_version");
				}
			}
		}

		public bool ShouldSerializeis_pack_usage_telemetry_version()
		{
			return __pbn__is_pack_usage_telemetry_version.HasValue;
		}

		public void Resetis_pack_usage_telemetry_version()
		{
			__pbn__is_pack_usage_telemetry_version = null;
		}

		/// <summary>
		/// Get-only and created up front, so it is never null; protobuf-net appends repeated
		/// entries into this existing list.
		/// </summary>
		[ProtoMember(8)]
		public List<EntitlementData> entitlements { get; } = new List<EntitlementData>();

		[ProtoMember(16)]
		public List<Network.UiDialogMessage> game_notification { get; } = new List<Network.UiDialogMessage>();

		/// <summary>
		/// Fields whose numbers are not declared in this class are kept here, so a read followed by
		/// a write carries them through.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

	}


	/// <summary>
	/// Wrapper around a single required flag; false is still written because the field is required.
	/// </summary>
	[ProtoContract]
	public class BoolValue : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private bool __pbn__value;

		[ProtoMember(1, IsRequired = true)]
		public bool value
		{
			get
			{
				return __pbn__value;
			}
			set
			{
				BoolValue boolValue = this;
				if (__pbn__value != value)
				{
					__pbn__value = value;
					boolValue.OnPropertyChanged("value");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// One purchase entitlement; only transaction_id is required.
	/// </summary>
	[ProtoContract]
	public class EntitlementData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__transaction_id;

		private byte[]? __pbn__payload;

		private ulong? __pbn__initiation_time;

		private ulong? __pbn__completion_time;

		/// <summary>
		/// Default varint encoding, unlike the fixed-size ids elsewhere in this file.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong transaction_id
		{
			get
			{
				return __pbn__transaction_id;
			}
			set
			{
				EntitlementData entitlementData = this;
				if (__pbn__transaction_id != value)
				{
					__pbn__transaction_id = value;
					entitlementData.OnPropertyChanged("transaction_id");
				}
			}
		}

		[ProtoMember(2)]
		public byte[]? payload
		{
			get
			{
				return __pbn__payload;
			}
			set
			{
				EntitlementData entitlementData = this;
				// Arrays compare by reference: a new array with equal bytes still raises the
				// event, while editing the current array in place raises nothing.
				if (!object.Equals(__pbn__payload, value))
				{
					__pbn__payload = value;
					entitlementData.OnPropertyChanged("payload");
				}
			}
		}

		public bool ShouldSerializepayload()
		{
			return __pbn__payload != null;
		}

		public void Resetpayload()
		{
			__pbn__payload = null;
		}

		[ProtoMember(3)]
		public ulong initiation_time
		{
			get
			{
				return __pbn__initiation_time ?? 0;
			}
			set
			{
				EntitlementData entitlementData = this;
				if (__pbn__initiation_time != value)
				{
					__pbn__initiation_time = value;
					entitlementData.OnPropertyChanged("initiation_time");
				}
			}
		}

		public bool ShouldSerializeinitiation_time()
		{
			return __pbn__initiation_time.HasValue;
		}

		public void Resetinitiation_time()
		{
			__pbn__initiation_time = null;
		}

		[ProtoMember(4)]
		public ulong completion_time
		{
			get
			{
				return __pbn__completion_time ?? 0;
			}
			set
			{
				EntitlementData entitlementData = this;
				if (__pbn__completion_time != value)
				{
					__pbn__completion_time = value;
					entitlementData.OnPropertyChanged("completion_time");
				}
			}
		}

		public bool ShouldSerializecompletion_time()
		{
			return __pbn__completion_time.HasValue;
		}

		public void Resetcompletion_time()
		{
			__pbn__completion_time = null;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

	}

	/// <summary>
	/// Interface flags; each keeps an unset state distinct from its default.
	/// </summary>
	[ProtoContract]
	public class UiOptionsData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private bool? __pbn__is_new_game;

		private bool? __pbn__was_notification_alert_shown;

		/// <summary>
		/// Unset reads as true; DefaultValue must match the ?? fallback in the getter.
		/// </summary>
		[DefaultValue(true)]
		[ProtoMember(1)]
		public bool is_new_game
		{
			get
			{
				return __pbn__is_new_game ?? true;
			}
			set
			{
				UiOptionsData uiOptionsData = this;
				// Compared with the backing field, so assigning true while unset records the flag
				// and it is written.
				if (__pbn__is_new_game != value)
				{
					__pbn__is_new_game = value;
					uiOptionsData.OnPropertyChanged("is_new_game");
				}
			}
		}

		public bool ShouldSerializeis_new_game()
		{
			return __pbn__is_new_game.HasValue;
		}

		public void Resetis_new_game()
		{
			__pbn__is_new_game = null;
		}

		[DefaultValue(false)]
		[ProtoMember(2)]
		public bool was_notification_alert_shown
		{
			get
			{
				return __pbn__was_notification_alert_shown ?? false;
			}
			set
			{
				UiOptionsData uiOptionsData = this;
				if (__pbn__was_notification_alert_shown != value)
				{
					__pbn__was_notification_alert_shown = value;
					uiOptionsData.OnPropertyChanged("was_notification_alert_shown");
				}
			}
		}

		public bool ShouldSerializewas_notification_alert_shown()
		{
			return __pbn__was_notification_alert_shown.HasValue;
		}

		public void Resetwas_notification_alert_shown()
		{
			__pbn__was_notification_alert_shown = null;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
namespace EA.Draneto
{
	/// <summary>
	/// Household and the ids of its members.
	/// </summary>
	[ProtoContract]
	public class HouseholdSimIds : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__household_id;

		private ulong[] __pbn__sim_ids;

		/// <summary>
		/// Unset reads as 0; FixedSize writes 8 bytes when present.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong household_id
		{
			get
			{
				return __pbn__household_id ?? 0;
			}
			set
			{
				HouseholdSimIds householdSimIds = this;
				if (__pbn__household_id != value)
				{
					__pbn__household_id = value;
					householdSimIds.OnPropertyChanged("household_id");
				}
			}
		}

		public bool ShouldSerializehousehold_id()
		{
			return __pbn__household_id.HasValue;
		}

		public void Resethousehold_id()
		{
			__pbn__household_id = null;
		}

		/// <summary>
		/// Repeated fixed-size values: each id takes 8 bytes.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] sim_ids
		{
			get
			{
				return __pbn__sim_ids;
			}
			set
			{
				HouseholdSimIds householdSimIds = this;
				// Reference comparison, as with other arrays here; in-place edits to the elements
				// raise no event. The array is null until assigned.
				if (!object.Equals(__pbn__sim_ids, value))
				{
					__pbn__sim_ids = value;
					householdSimIds.OnPropertyChanged("sim_ids");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

	}
}

/*
 * Holds protobuf-net message contracts for saved service state: graduation and prom id lists,
 * venue restore values, sim secrets, career gig data, pivotal moments and account key/value pairs.
 * Each optional scalar has a nullable backing field that reads as its default while unset, with a
 * ShouldSerialize method and a Reset method that protobuf-net finds by name. Arrays and nested
 * messages are plain references, and lists are get-only and created with their owner. Setters call
 * the base OnPropertyChanged only when the value differs. Nesting runs from career data to its gig
 * entries, from moment lists to PivotalMoment to trigger statuses, and from stored account data to
 * key/value entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Both id arrays and both optional ids use FixedSize, so every id here takes 8 bytes on the
	/// wire whatever its value.
	/// </summary>
	[ProtoContract]
	public class PersistableGraduationService : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// protobuf-net stores fields whose numbers this contract does not declare in the holder
		/// kept here. The holder is created only when createIfMissing is true, and those fields are
		/// written out again on the next save rather than dropped.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Fixed encoding example: id 5 takes 8 bytes instead of 1 byte as a varint, and an id with
		/// its top bit set takes 8 bytes instead of 10.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong[] graduating_sim_ids
		{
			get
			{
				return graduatingSimIds;
			}
			set
			{
				// object.Equals on arrays compares references. Assigning a new array with the same
				// contents still raises the change. Editing elements of the array the getter
				// returned changes the saved data without raising any notification.
				if (object.Equals(graduatingSimIds, value))
				{
					return;
				}
				graduatingSimIds = value;
				OnPropertyChanged("graduating_sim_ids");
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] waiting_to_graduate_sim_ids
		{
			get
			{
				return waitingToGraduateSimIds;
			}
			set
			{
				if (object.Equals(waitingToGraduateSimIds, value))
				{
					return;
				}
				waitingToGraduateSimIds = value;
				OnPropertyChanged("waiting_to_graduate_sim_ids");
			}
		}

		/// <summary>
		/// The visible default of 0 comes from the getter; whether the field is written is decided
		/// by ShouldSerializecurrent_valedictorian_id, not by comparing with 0.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize), DefaultValue(typeof(ulong), "0")]
		public ulong current_valedictorian_id
		{
			get
			{
				return __pbn__current_valedictorian_id ?? 0;
			}
			set
			{
				// The comparison uses the backing field, not the getter that reads an unset field
				// as 0, so assigning 0 to an unset field stores it and it is saved.
				if (__pbn__current_valedictorian_id == value)
				{
					return;
				}
				__pbn__current_valedictorian_id = value;
				OnPropertyChanged("current_valedictorian_id");
			}
		}

		/// <summary>
		/// Returns false on a new object and after Reset, and true once any value, 0 included, has
		/// been assigned.
		/// </summary>
		public bool ShouldSerializecurrent_valedictorian_id()
		{
			return __pbn__current_valedictorian_id != null;
		}

		/// <summary>
		/// The setter takes a non-nullable ulong, so this is the only way to make the field unset
		/// again.
		/// </summary>
		public void Resetcurrent_valedictorian_id()
		{
			__pbn__current_valedictorian_id = null;
		}

		[ProtoMember(4, DataFormat = DataFormat.FixedSize), DefaultValue(typeof(ulong), "0")]
		public ulong waiting_valedictorian_id
		{
			get
			{
				return __pbn__waiting_valedictorian_id ?? 0;
			}
			set
			{
				if (__pbn__waiting_valedictorian_id == value)
				{
					return;
				}
				__pbn__waiting_valedictorian_id = value;
				OnPropertyChanged("waiting_valedictorian_id");
			}
		}

		public bool ShouldSerializewaiting_valedictorian_id()
		{
			return __pbn__waiting_valedictorian_id != null;
		}

		public void Resetwaiting_valedictorian_id()
		{
			__pbn__waiting_valedictorian_id = null;
		}

        private IExtension __pbn__extensionData;
        private ulong[] graduatingSimIds;
        private ulong[] waitingToGraduateSimIds;
        private ulong? __pbn__current_valedictorian_id;
        private ulong? __pbn__waiting_valedictorian_id;
    }

	/// <summary>
	/// Venue state to restore: zone, alarm time and type, each unset until assigned.
	/// </summary>
	[ProtoContract]
	public class PersistableVenueGameService : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Each class keeps its own unknown-field holder, so unread fields survive only within the
		/// message instance that read them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// These three fields have no DataFormat, so they use varint encoding: zone id 300 takes 2
		/// bytes, and any value of 2^63 or more takes 10.
		/// </summary>
		[ProtoMember(1)]
		public ulong venue_restore_zone_id
		{
			get
			{
				return __pbn__venue_restore_zone_id ?? 0;
			}
			set
			{
				if (__pbn__venue_restore_zone_id == value)
				{
					return;
				}
				__pbn__venue_restore_zone_id = value;
				OnPropertyChanged("venue_restore_zone_id");
			}
		}

		public bool ShouldSerializevenue_restore_zone_id()
		{
			return __pbn__venue_restore_zone_id != null;
		}

		public void Resetvenue_restore_zone_id()
		{
			__pbn__venue_restore_zone_id = null;
		}

		[ProtoMember(2)]
		public ulong venue_restore_alarm_time
		{
			get
			{
				return __pbn__venue_restore_alarm_time ?? 0;
			}
			set
			{
				if (__pbn__venue_restore_alarm_time == value)
				{
					return;
				}
				__pbn__venue_restore_alarm_time = value;
				OnPropertyChanged("venue_restore_alarm_time");
			}
		}

		public bool ShouldSerializevenue_restore_alarm_time()
		{
			return __pbn__venue_restore_alarm_time != null;
		}

		public void Resetvenue_restore_alarm_time()
		{
			__pbn__venue_restore_alarm_time = null;
		}

		[ProtoMember(3)]
		public ulong venue_restore_type_id
		{
			get
			{
				return __pbn__venue_restore_type_id ?? 0;
			}
			set
			{
				if (__pbn__venue_restore_type_id == value)
				{
					return;
				}
				__pbn__venue_restore_type_id = value;
				OnPropertyChanged("venue_restore_type_id");
			}
		}

		public bool ShouldSerializevenue_restore_type_id()
		{
			return __pbn__venue_restore_type_id != null;
		}

		public void Resetvenue_restore_type_id()
		{
			__pbn__venue_restore_type_id = null;
		}

        private IExtension __pbn__extensionData;
        private ulong? __pbn__venue_restore_zone_id;
        private ulong? __pbn__venue_restore_alarm_time;
        private ulong? __pbn__venue_restore_type_id;
    }

	/// <summary>
	/// Array fields 1 and 4 use fixed encoding, while scalar fields 2 and 3 use varint. Field
	/// numbers, not declaration order, identify each value on the wire.
	/// </summary>
	[ProtoContract]
	public class PersistablePromService : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong[] prom_attendee_ids
		{
			get
			{
				return promAttendeeIds;
			}
			set
			{
				if (object.Equals(promAttendeeIds, value))
				{
					return;
				}
				promAttendeeIds = value;
				OnPropertyChanged("prom_attendee_ids");
			}
		}

		/// <summary>
		/// A read of 0 can mean unset or an explicit 0; ShouldSerializecleanup_prom_alarm_time
		/// tells the two apart.
		/// </summary>
		[ProtoMember(2)]
		public ulong cleanup_prom_alarm_time
		{
			get
			{
				return __pbn__cleanup_prom_alarm_time ?? 0;
			}
			set
			{
				if (__pbn__cleanup_prom_alarm_time == value)
				{
					return;
				}
				__pbn__cleanup_prom_alarm_time = value;
				OnPropertyChanged("cleanup_prom_alarm_time");
			}
		}

		public bool ShouldSerializecleanup_prom_alarm_time()
		{
			return __pbn__cleanup_prom_alarm_time != null;
		}

		public void Resetcleanup_prom_alarm_time()
		{
			__pbn__cleanup_prom_alarm_time = null;
		}

		[ProtoMember(3)]
		public ulong prom_zone_id
		{
			get
			{
				return __pbn__prom_zone_id ?? 0;
			}
			set
			{
				if (__pbn__prom_zone_id == value)
				{
					return;
				}
				__pbn__prom_zone_id = value;
				OnPropertyChanged("prom_zone_id");
			}
		}

		public bool ShouldSerializeprom_zone_id()
		{
			return __pbn__prom_zone_id != null;
		}

		public void Resetprom_zone_id()
		{
			__pbn__prom_zone_id = null;
		}

		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong[] skipping_prom_ids
		{
			get
			{
				return skippingPromIds;
			}
			set
			{
				if (object.Equals(skippingPromIds, value))
				{
					return;
				}
				skippingPromIds = value;
				OnPropertyChanged("skipping_prom_ids");
			}
		}

        private IExtension __pbn__extensionData;
        private ulong[] promAttendeeIds;
        private ulong? __pbn__cleanup_prom_alarm_time;
        private ulong? __pbn__prom_zone_id;
        private ulong[] skippingPromIds;
    }

	/// <summary>
	/// A message with a single id array and no optional scalars, so it has no ShouldSerialize or
	/// Reset methods.
	/// </summary>
	[ProtoContract]
	public class PersistableSimSecretsService : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Unlike most id arrays in these contracts, this one is varint encoded. Changing
		/// DataFormat on an existing member changes its wire type, so data saved earlier would not
		/// read back the same.
		/// </summary>
		[ProtoMember(1)]
		public ulong[] unavailable_secrets
		{
			get
			{
				return unavailableSecrets;
			}
			set
			{
				if (object.Equals(unavailableSecrets, value))
				{
					return;
				}
				unavailableSecrets = value;
				OnPropertyChanged("unavailable_secrets");
			}
		}

        private IExtension __pbn__extensionData;
        private ulong[] unavailableSecrets;
    }

	/// <summary>
	/// Combines fixed-encoded zone ids with two lists of nested gig messages, fields 2 and 3.
	/// </summary>
	[ProtoContract]
	public class PersistableCareerService : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong[] subvenue_zone_ids
		{
			get
			{
				return subvenueZoneIds;
			}
			set
			{
				if (object.Equals(subvenueZoneIds, value))
				{
					return;
				}
				subvenueZoneIds = value;
				OnPropertyChanged("subvenue_zone_ids");
			}
		}

		/// <summary>
		/// The list is get-only and built with the object, so it is never null. Callers clear or
		/// add items instead of assigning a new list.
		/// </summary>
		[ProtoMember(2)]
		public List<GigPickerDisabledGigData> disabled_gig_data { get; } = new List<GigPickerDisabledGigData>();

		[ProtoMember(3)]
		public List<GigPickerAssociatedSimData> gig_associated_sim_data { get; } = new List<GigPickerAssociatedSimData>();

        private IExtension __pbn__extensionData;
        private ulong[] subvenueZoneIds;
    }

	/// <summary>
	/// Links one gig uid to many sim ids, while GigPickerAssociatedSimData links one uid to one
	/// sim. Nothing here stops two entries in a list from sharing a gig_uid.
	/// </summary>
	[ProtoContract]
	public class GigPickerDisabledGigData : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong gig_uid
		{
			get
			{
				return __pbn__gig_uid ?? 0;
			}
			set
			{
				if (__pbn__gig_uid == value)
				{
					return;
				}
				__pbn__gig_uid = value;
				OnPropertyChanged("gig_uid");
			}
		}

		public bool ShouldSerializegig_uid()
		{
			return __pbn__gig_uid != null;
		}

		public void Resetgig_uid()
		{
			__pbn__gig_uid = null;
		}

		/// <summary>
		/// Varint encoded, like unavailable_secrets, unlike the fixed-size sim id arrays of the
		/// graduation and prom contracts.
		/// </summary>
		[ProtoMember(2)]
		public ulong[] sim_ids
		{
			get
			{
				return simIds;
			}
			set
			{
				if (object.Equals(simIds, value))
				{
					return;
				}
				simIds = value;
				OnPropertyChanged("sim_ids");
			}
		}

        private IExtension __pbn__extensionData;
        private ulong? __pbn__gig_uid;
        private ulong[] simIds;
    }

	[ProtoContract]
	public class GigPickerAssociatedSimData : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong gig_uid
		{
			get
			{
				return __pbn__gig_uid ?? 0;
			}
			set
			{
				if (__pbn__gig_uid == value)
				{
					return;
				}
				__pbn__gig_uid = value;
				OnPropertyChanged("gig_uid");
			}
		}

		public bool ShouldSerializegig_uid()
		{
			return __pbn__gig_uid != null;
		}

		public void Resetgig_uid()
		{
			__pbn__gig_uid = null;
		}

		/// <summary>
		/// Assigning 0 to an unset field stores 0, which is then written, because the setter
		/// compares the nullable field and null differs from 0.
		/// </summary>
		[ProtoMember(2)]
		public ulong associated_sim_id
		{
			get
			{
				return __pbn__associated_sim_id ?? 0;
			}
			set
			{
				if (__pbn__associated_sim_id == value)
				{
					return;
				}
				__pbn__associated_sim_id = value;
				OnPropertyChanged("associated_sim_id");
			}
		}

		public bool ShouldSerializeassociated_sim_id()
		{
			return __pbn__associated_sim_id != null;
		}

		public void Resetassociated_sim_id()
		{
			__pbn__associated_sim_id = null;
		}

        private IExtension __pbn__extensionData;
        private ulong? __pbn__gig_uid;
        private ulong? __pbn__associated_sim_id;
    }

	/// <summary>
	/// One trigger and whether it is satisfied; satisfied reads false while unset, and assigning
	/// false to an unset field stores it.
	/// </summary>
	[ProtoContract]
	public class ActivationTriggerStatus : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint trigger_id
		{
			get
			{
				return __pbn__trigger_id ?? 0;
			}
			set
			{
				if (__pbn__trigger_id == value)
				{
					return;
				}
				__pbn__trigger_id = value;
				OnPropertyChanged("trigger_id");
			}
		}

		public bool ShouldSerializetrigger_id()
		{
			return __pbn__trigger_id != null;
		}

		public void Resettrigger_id()
		{
			__pbn__trigger_id = null;
		}

		[ProtoMember(2)]
		public bool satisfied
		{
			get
			{
				return __pbn__satisfied ?? false;
			}
			set
			{
				if (__pbn__satisfied == value)
				{
					return;
				}
				__pbn__satisfied = value;
				OnPropertyChanged("satisfied");
			}
		}

		/// <summary>
		/// Lets a saved false be read back as set, separate from a trigger whose status was never
		/// written.
		/// </summary>
		public bool ShouldSerializesatisfied()
		{
			return __pbn__satisfied != null;
		}

		public void Resetsatisfied()
		{
			__pbn__satisfied = null;
		}

        private IExtension __pbn__extensionData;
        private uint? __pbn__trigger_id;
        private bool? __pbn__satisfied;
    }

	/// <summary>
	/// Household id uses fixed encoding and the other ids use varint. Changing either DataFormat
	/// alters the bytes of existing saves.
	/// </summary>
	[ProtoContract]
	public class PivotalMoment : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong household_id
		{
			get
			{
				return __pbn__household_id ?? 0;
			}
			set
			{
				if (__pbn__household_id == value)
				{
					return;
				}
				__pbn__household_id = value;
				OnPropertyChanged("household_id");
			}
		}

		public bool ShouldSerializehousehold_id()
		{
			return __pbn__household_id != null;
		}

		public void Resethousehold_id()
		{
			__pbn__household_id = null;
		}

		[ProtoMember(2)]
		public ulong remaining_ticks
		{
			get
			{
				return __pbn__remaining_ticks ?? 0;
			}
			set
			{
				if (__pbn__remaining_ticks == value)
				{
					return;
				}
				__pbn__remaining_ticks = value;
				OnPropertyChanged("remaining_ticks");
			}
		}

		public bool ShouldSerializeremaining_ticks()
		{
			return __pbn__remaining_ticks != null;
		}

		public void Resetremaining_ticks()
		{
			__pbn__remaining_ticks = null;
		}

		/// <summary>
		/// object.Equals returns true for the same reference or two nulls and false when exactly
		/// one side is null. Otherwise it calls SituationSeedData's own Equals, which decides
		/// whether assigning an equal but distinct seed raises a change.
		/// </summary>
		[ProtoMember(3)]
		public SituationSeedData situation_seed
		{
			get
			{
				return situationSeed;
			}
			set
			{
				if (object.Equals(situationSeed, value))
				{
					return;
				}
				situationSeed = value;
				OnPropertyChanged("situation_seed");
			}
		}

		/// <summary>
		/// Held as a raw uint; nothing in this class limits its range or maps its values.
		/// </summary>
		[ProtoMember(4)]
		public uint activation_status
		{
			get
			{
				return __pbn__activation_status ?? 0;
			}
			set
			{
				if (__pbn__activation_status == value)
				{
					return;
				}
				__pbn__activation_status = value;
				OnPropertyChanged("activation_status");
			}
		}

		public bool ShouldSerializeactivation_status()
		{
			return __pbn__activation_status != null;
		}

		public void Resetactivation_status()
		{
			__pbn__activation_status = null;
		}

		/// <summary>
		/// Get-only and created with the moment, so triggers are added to or removed from this list
		/// and never replaced.
		/// </summary>
		[ProtoMember(5)]
		public List<ActivationTriggerStatus> triggers { get; } = new List<ActivationTriggerStatus>();

		[ProtoMember(6)]
		public ulong pivotal_moment_id
		{
			get
			{
				return __pbn__pivotal_moment_id ?? 0;
			}
			set
			{
				if (__pbn__pivotal_moment_id == value)
				{
					return;
				}
				__pbn__pivotal_moment_id = value;
				OnPropertyChanged("pivotal_moment_id");
			}
		}

		public bool ShouldSerializepivotal_moment_id()
		{
			return __pbn__pivotal_moment_id != null;
		}

		public void Resetpivotal_moment_id()
		{
			__pbn__pivotal_moment_id = null;
		}

		[ProtoMember(7)]
		public ulong activation_trigger_id
		{
			get
			{
				return __pbn__activation_trigger_id ?? 0;
			}
			set
			{
				if (__pbn__activation_trigger_id == value)
				{
					return;
				}
				__pbn__activation_trigger_id = value;
				OnPropertyChanged("activation_trigger_id");
			}
		}

		public bool ShouldSerializeactivation_trigger_id()
		{
			return __pbn__activation_trigger_id != null;
		}

		public void Resetactivation_trigger_id()
		{
			__pbn__activation_trigger_id = null;
		}

        private IExtension __pbn__extensionData;
        private ulong? __pbn__household_id;
        private ulong? __pbn__remaining_ticks;
        private SituationSeedData situationSeed;
        private uint? __pbn__activation_status;
        private ulong? __pbn__pivotal_moment_id;
        private ulong? __pbn__activation_trigger_id;
    }

	/// <summary>
	/// Wraps a list of moments under field 1, with no other fields.
	/// </summary>
	[ProtoContract]
	public class PivotalMomentsData : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<PivotalMoment> pivotal_moments { get; } = new List<PivotalMoment>();

        private IExtension __pbn__extensionData;
    }

	/// <summary>
	/// Declares the same single field 1 holding PivotalMoment items as PivotalMomentsData, so both
	/// contracts share one field layout.
	/// </summary>
	[ProtoContract]
	public class PersistableTutorialService : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<PivotalMoment> pivotal_moments { get; } = new List<PivotalMoment>();

        private IExtension __pbn__extensionData;
    }

	[ProtoContract]
	public class UserAccountGameplayData : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Marked required and backed by a plain string, so it has no ShouldSerialize or Reset
		/// pair. The comparison is ordinal and case-sensitive: changing "Key" to "key" raises a
		/// change.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public string key
		{
			get
			{
				return keyName;
			}
			set
			{
				if (string.Equals(keyName, value, StringComparison.Ordinal))
				{
					return;
				}
				keyName = value;
				OnPropertyChanged("key");
			}
		}

		/// <summary>
		/// Reads as "" while unset, and ShouldSerializevalue separates unset from an explicit "".
		/// </summary>
		[ProtoMember(2), DefaultValue("")]
		public string value
		{
			get
			{
				return __pbn__value ?? "";
			}
			set
			{
				// Example: while unset, assigning "" compares null with "", which is false, so ""
				// is stored and written. Assigning null to a set value stores null and makes the
				// field unset again, and assigning null while unset raises nothing.
				if (string.Equals(__pbn__value, value, StringComparison.Ordinal))
				{
					return;
				}
				__pbn__value = value;
				OnPropertyChanged("value");
			}
		}

		public bool ShouldSerializevalue()
		{
			return __pbn__value != null;
		}

		public void Resetvalue()
		{
			__pbn__value = null;
		}

        private IExtension __pbn__extensionData;
        private string keyName;
        private string __pbn__value;
    }

	/// <summary>
	/// A list of key/value entries under field 1. No code here keeps keys unique, so lookups must
	/// choose among duplicates themselves.
	/// </summary>
	[ProtoContract]
	public class UserAccountStoredGameplayData : BRADATOProtoBuf, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<UserAccountGameplayData> stored_data { get; } = new List<UserAccountGameplayData>();

        private IExtension __pbn__extensionData;
    }
}

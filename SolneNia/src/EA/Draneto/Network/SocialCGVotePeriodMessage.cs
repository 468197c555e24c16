/*
 * Defines four protobuf-net messages built on one pattern: nullable backing fields, getters that
 * return the value or its default, setters that check for change, and ShouldSerialize/Reset pairs.
 * Three are flat records of strings, counters, a flag and epoch-second values. The fourth,
 * SocialCGUpdateMessage, nests them: it holds a list of vote periods next to an optional report
 * and an optional candidate broadcast. Building an update means filling the child messages and
 * adding periods to its list, because the list property cannot be replaced. A set member is
 * written even when it holds 0, false or "", and an unset one is skipped.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System;
	using System.Collections.Generic;

	[ProtoContract]
	public class SocialCandidateReportMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__uuid_as_string;

		private string __pbn__challenge;

		/// <summary>
		/// Null means the flag was never set, which the getter reports the same as false.
		/// </summary>
		private bool? __pbn__was_reported;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, Name = "uuid_as_string")]
		[System.ComponentModel.DefaultValue("")]
		public string uuid_as_string
		{
			get
			{
				return __pbn__uuid_as_string ?? "";
			}
			set
			{
				// The comparison is ordinal, so "Abc" replacing "abc" is a change. Assigning null
				// to a stored value clears it and notifies, while Resetuuid_as_string clears it
				// without notification.
				if (!string.Equals(__pbn__uuid_as_string, value, StringComparison.Ordinal))
				{
					this.__pbn__uuid_as_string = value;
					this.OnPropertyChanged("uuid_as_string");
				}
			}
		}

		public bool ShouldSerializeuuid_as_string()
		{
			return __pbn__uuid_as_string != null;
		}

		public void Resetuuid_as_string()
		{
			__pbn__uuid_as_string = null;
		}

		[ProtoMember(2, Name = "challenge")]
		[System.ComponentModel.DefaultValue("")]
		public string challenge
		{
			get
			{
				return __pbn__challenge ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__challenge, value, StringComparison.Ordinal))
				{
					this.__pbn__challenge = value;
					this.OnPropertyChanged("challenge");
				}
			}
		}

		public bool ShouldSerializechallenge()
		{
			return __pbn__challenge != null;
		}

		public void Resetchallenge()
		{
			__pbn__challenge = null;
		}

		[ProtoMember(3)]
		public bool was_reported
		{
			get
			{
				return __pbn__was_reported.GetValueOrDefault();
			}
			set
			{
				// Assigning false to an unset flag stores it; any assigned value marks it present.
				if (this.__pbn__was_reported != value)
				{
					this.__pbn__was_reported = value;
					this.OnPropertyChanged("was_reported");
				}
			}
		}

		public bool ShouldSerializewas_reported()
		{
			return __pbn__was_reported.HasValue;
		}

		public void Resetwas_reported()
		{
			__pbn__was_reported = null;
		}
	}

	[ProtoContract]
	public class SocialCandidatesBroadcast : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__challenge_name;

		private ulong? __pbn__last_requested_epoch_sec;

		private uint? __pbn__candidate_last_views;

		/// <summary>
		/// Stored by reference: the setter neither copies the array nor looks at its bytes.
		/// </summary>
		private byte[] __pbn__remove_candidate_uuid;

		private uint? __pbn__remove_candidate_category;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, Name = "challenge_name")]
		[System.ComponentModel.DefaultValue("")]
		public string challenge_name
		{
			get
			{
				return __pbn__challenge_name ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__challenge_name, value, StringComparison.Ordinal))
				{
					this.__pbn__challenge_name = value;
					this.OnPropertyChanged("challenge_name");
				}
			}
		}

		public bool ShouldSerializechallenge_name()
		{
			return __pbn__challenge_name != null;
		}

		public void Resetchallenge_name()
		{
			__pbn__challenge_name = null;
		}

		[ProtoMember(2)]
		public ulong last_requested_epoch_sec
		{
			get
			{
				return __pbn__last_requested_epoch_sec.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__last_requested_epoch_sec != value)
				{
					this.__pbn__last_requested_epoch_sec = value;
					this.OnPropertyChanged("last_requested_epoch_sec");
				}
			}
		}

		public bool ShouldSerializelast_requested_epoch_sec()
		{
			return __pbn__last_requested_epoch_sec.HasValue;
		}

		public void Resetlast_requested_epoch_sec()
		{
			__pbn__last_requested_epoch_sec = null;
		}

		[ProtoMember(3, Name = "candidate_last_views")]
		public uint candidate_last_views
		{
			get
			{
				return __pbn__candidate_last_views.GetValueOrDefault();
			}
			set
			{
				// Example: with candidate_last_views unset, setting 3 notifies and setting 3 again
				// does nothing. Resetcandidate_last_views then returns it to unset, and it reads
				// 0.
				if (this.__pbn__candidate_last_views != value)
				{
					this.__pbn__candidate_last_views = value;
					this.OnPropertyChanged("candidate_last_views");
				}
			}
		}

		public bool ShouldSerializecandidate_last_views()
		{
			return __pbn__candidate_last_views.HasValue;
		}

		public void Resetcandidate_last_views()
		{
			__pbn__candidate_last_views = null;
		}

		[ProtoMember(4, Name = "remove_candidate_uuid")]
		public byte[] remove_candidate_uuid
		{
			get
			{
				return __pbn__remove_candidate_uuid;
			}
			set
			{
				// This compares array references through the getter. Assigning a new array with
				// the same bytes counts as a change and raises OnPropertyChanged, while editing
				// the stored array in place raises nothing.
				if (this.remove_candidate_uuid != value)
				{
					this.__pbn__remove_candidate_uuid = value;
					this.OnPropertyChanged("remove_candidate_uuid");
				}
			}
		}

		public bool ShouldSerializeremove_candidate_uuid()
		{
			// ShouldSerialize reports true even for an empty array; only null makes it false.
			return __pbn__remove_candidate_uuid != null;
		}

		public void Resetremove_candidate_uuid()
		{
			__pbn__remove_candidate_uuid = null;
		}

		[ProtoMember(5)]
		public uint remove_candidate_category
		{
			get
			{
				return __pbn__remove_candidate_category.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__remove_candidate_category != value)
				{
					this.__pbn__remove_candidate_category = value;
					this.OnPropertyChanged("remove_candidate_category");
				}
			}
		}

		public bool ShouldSerializeremove_candidate_category()
		{
			return __pbn__remove_candidate_category.HasValue;
		}

		public void Resetremove_candidate_category()
		{
			__pbn__remove_candidate_category = null;
		}
	}

	/// <summary>
	/// Both time members are independent optional ulongs. A receiver can tell a period with no end
	/// from one ending at 0 only through ShouldSerializeend_epoch_utc_sec.
	/// </summary>
	[ProtoContract]
	public class SocialCGVotePeriodMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__challenge_name;

		private ulong? __pbn__start_epoch_utc_sec;

		private ulong? __pbn__end_epoch_utc_sec;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, Name = "challenge_name")]
		[System.ComponentModel.DefaultValue("")]
		public string challenge_name
		{
			get
			{
				return __pbn__challenge_name ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__challenge_name, value, StringComparison.Ordinal))
				{
					this.__pbn__challenge_name = value;
					this.OnPropertyChanged("challenge_name");
				}
			}
		}

		public bool ShouldSerializechallenge_name()
		{
			return __pbn__challenge_name != null;
		}

		public void Resetchallenge_name()
		{
			__pbn__challenge_name = null;
		}

		[ProtoMember(2)]
		public ulong start_epoch_utc_sec
		{
			get
			{
				return __pbn__start_epoch_utc_sec.GetValueOrDefault();
			}
			set
			{
				// Assigning 0 to an unset start stores it. A start of 0 and a missing start both
				// read as 0, and only ShouldSerialize separates them.
				if (this.__pbn__start_epoch_utc_sec != value)
				{
					this.__pbn__start_epoch_utc_sec = value;
					this.OnPropertyChanged("start_epoch_utc_sec");
				}
			}
		}

		public bool ShouldSerializestart_epoch_utc_sec()
		{
			return __pbn__start_epoch_utc_sec.HasValue;
		}

		public void Resetstart_epoch_utc_sec()
		{
			__pbn__start_epoch_utc_sec = null;
		}

		/// <summary>
		/// The setters accept any pair of values, so a period whose end comes before its start is
		/// stored as given.
		/// </summary>
		[ProtoMember(3)]
		public ulong end_epoch_utc_sec
		{
			get
			{
				return __pbn__end_epoch_utc_sec.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__end_epoch_utc_sec != value)
				{
					this.__pbn__end_epoch_utc_sec = value;
					this.OnPropertyChanged("end_epoch_utc_sec");
				}
			}
		}

		public bool ShouldSerializeend_epoch_utc_sec()
		{
			return __pbn__end_epoch_utc_sec.HasValue;
		}

		public void Resetend_epoch_utc_sec()
		{
			__pbn__end_epoch_utc_sec = null;
		}
	}

	[ProtoContract]
	public class SocialCGUpdateMessage : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private SocialCandidateReportMessage __pbn__report_msg;

		private SocialCandidatesBroadcast __pbn__candidate_broadcast_msg;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// These sub-message members have no ShouldSerialize or Reset pair. Null is their unset
		/// state, and assigning null is how to clear them.
		/// </summary>
		[ProtoMember(2)]
		public SocialCandidateReportMessage report_msg
		{
			get
			{
				return __pbn__report_msg;
			}
			set
			{
				// object.Equals is true for the same reference or two nulls, false if only one
				// side is null, and otherwise defers to the type's Equals. Replacing the child
				// with null raises OnPropertyChanged and leaves the member out of the output.
				if (!object.Equals(__pbn__report_msg, value))
				{
					__pbn__report_msg = value;
					OnPropertyChanged("report_msg");
				}
			}
		}

		[ProtoMember(3)]
		public SocialCandidatesBroadcast candidate_broadcast_msg
		{
			get
			{
				return __pbn__candidate_broadcast_msg;
			}
			set
			{
				if (!object.Equals(__pbn__candidate_broadcast_msg, value))
				{
					__pbn__candidate_broadcast_msg = value;
					OnPropertyChanged("candidate_broadcast_msg");
				}
			}
		}

		/// <summary>
		/// Tag 1 is declared last, but protobuf-net identifies members by tag number, not by
		/// position in the class. The list is created with the object and has no setter, so periods
		/// are added to it and incoming periods are appended. Changes to the list raise no
		/// OnPropertyChanged.
		/// </summary>
		[ProtoMember(1)]
		public List<SocialCGVotePeriodMessage> challenge_period { get; } = new List<SocialCGVotePeriodMessage>();
	}
}

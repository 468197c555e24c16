/*
 * Carries career notification arguments as a protobuf-net message in which every field is
 * optional: career ids and levels, the sim id, paid time off figures, a work schedule and a shift
 * type. Scalars keep presence in nullable backing fields, so ShouldSerialize can skip unset ones
 * and Reset can clear them. The schedule is a plain reference that starts null. Setters compare
 * against the stored value and call OnPropertyChanged with the property name only when it changes.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network;

[ProtoContract]
public class UiCareerNotificationArgs : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// The store stays null until GetExtensionObject is called with createIfMissing true.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ulong? __pbn__career_uid;

	private uint? __pbn__career_level;

	private ulong? __pbn__career_track;

	private uint? __pbn__user_career_level;

	private ulong? __pbn__sim_id;

	private uint? __pbn__paid_time_off_available;

	private Schedule _work_schedule;

	private bool? __pbn__paid_time_off_disabled;

	private uint? __pbn__schedule_shift_type;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong career_uid
	{
		get
		{
			return __pbn__career_uid.GetValueOrDefault();
		}
		set
		{
			// This compares the backing field, not the getter that reports 0 while unset. Assigning
			// 0 to an unset field therefore stores it, and it is written.
			if (__pbn__career_uid != value)
			{
				__pbn__career_uid = value;
				OnPropertyChanged("career_uid");
			}
		}
	}

	public bool ShouldSerializecareer_uid()
	{
		return __pbn__career_uid.HasValue;
	}

	public void Resetcareer_uid()
	{
		__pbn__career_uid = null;
	}

	/// <summary>
	/// An unset level reads 0, so a real level of 0 can only be told apart through
	/// ShouldSerializecareer_level.
	/// </summary>
	[ProtoMember(2)]
	public uint career_level
	{
		get
		{
			return __pbn__career_level.GetValueOrDefault();
		}
		set
		{
			if (__pbn__career_level != value)
			{
				__pbn__career_level = value;
				OnPropertyChanged("career_level");
			}
		}
	}

	public bool ShouldSerializecareer_level()
	{
		return __pbn__career_level.HasValue;
	}

	public void Resetcareer_level()
	{
		__pbn__career_level = null;
	}

	[ProtoMember(3)]
	public ulong career_track
	{
		get
		{
			return __pbn__career_track.GetValueOrDefault();
		}
		set
		{
			if (__pbn__career_track != value)
			{
				__pbn__career_track = value;
				OnPropertyChanged("career_track");
			}
		}
	}

	public bool ShouldSerializecareer_track()
	{
		return __pbn__career_track.HasValue;
	}

	public void Resetcareer_track()
	{
		__pbn__career_track = null;
	}

	/// <summary>
	/// This level is stored separately from career_level, and each has its own presence flag, so
	/// sending one does not send the other.
	/// </summary>
	[ProtoMember(4)]
	public uint user_career_level
	{
		get
		{
			return __pbn__user_career_level.GetValueOrDefault();
		}
		set
		{
			if (__pbn__user_career_level != value)
			{
				__pbn__user_career_level = value;
				OnPropertyChanged("user_career_level");
			}
		}
	}

	public bool ShouldSerializeuser_career_level()
	{
		return __pbn__user_career_level.HasValue;
	}

	public void Resetuser_career_level()
	{
		__pbn__user_career_level = null;
	}

	/// <summary>
	/// Unlike the required sim_id in the personality dialog, this id is optional and
	/// varint-encoded, so an absent id reads back as 0.
	/// </summary>
	[ProtoMember(5)]
	public ulong sim_id
	{
		get
		{
			return __pbn__sim_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__sim_id != value)
			{
				__pbn__sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}
	}

	public bool ShouldSerializesim_id()
	{
		return __pbn__sim_id.HasValue;
	}

	public void Resetsim_id()
	{
		__pbn__sim_id = null;
	}

	[ProtoMember(6)]
	public uint paid_time_off_available
	{
		get
		{
			return __pbn__paid_time_off_available.GetValueOrDefault();
		}
		set
		{
			if (__pbn__paid_time_off_available != value)
			{
				__pbn__paid_time_off_available = value;
				OnPropertyChanged("paid_time_off_available");
			}
		}
	}

	public bool ShouldSerializepaid_time_off_available()
	{
		return __pbn__paid_time_off_available.HasValue;
	}

	/// <summary>
	/// Clears presence without notifying, so listeners are not told that the value now reads 0.
	/// </summary>
	public void Resetpaid_time_off_available()
	{
		__pbn__paid_time_off_available = null;
	}

	[ProtoMember(7)]
	public Schedule work_schedule
	{
		get
		{
			return _work_schedule;
		}
		set
		{
			// object.Equals treats two nulls as equal and a null against a schedule as different,
			// so assigning null over a schedule notifies.
			if (!object.Equals(_work_schedule, value))
			{
				_work_schedule = value;
				OnPropertyChanged("work_schedule");
			}
		}
	}

	/// <summary>
	/// The flag reads false when unset, and presence, not the value, decides whether false is
	/// written.
	/// </summary>
	[ProtoMember(8)]
	public bool paid_time_off_disabled
	{
		get
		{
			return __pbn__paid_time_off_disabled.GetValueOrDefault();
		}
		set
		{
			if (__pbn__paid_time_off_disabled != value)
			{
				__pbn__paid_time_off_disabled = value;
				OnPropertyChanged("paid_time_off_disabled");
			}
		}
	}

	public bool ShouldSerializepaid_time_off_disabled()
	{
		return __pbn__paid_time_off_disabled.HasValue;
	}

	public void Resetpaid_time_off_disabled()
	{
		__pbn__paid_time_off_disabled = null;
	}

	/// <summary>
	/// The shift type is a bare uint, and this class gives it no meaning or range.
	/// </summary>
	[ProtoMember(9)]
	public uint schedule_shift_type
	{
		get
		{
			return __pbn__schedule_shift_type.GetValueOrDefault();
		}
		set
		{
			if (__pbn__schedule_shift_type != value)
			{
				__pbn__schedule_shift_type = value;
				OnPropertyChanged("schedule_shift_type");
			}
		}
	}

	public bool ShouldSerializeschedule_shift_type()
	{
		return __pbn__schedule_shift_type.HasValue;
	}

	/// <summary>
	/// Like the other Reset methods, this leaves the getter at 0 and raises no notification.
	/// </summary>
	public void Resetschedule_shift_type()
	{
		__pbn__schedule_shift_type = null;
	}
}

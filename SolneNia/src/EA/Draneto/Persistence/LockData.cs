/*
 * Holds one lock record as a protobuf-net message of 21 numbered fields, and raises a change on
 * each assignment that alters a value. Each scalar field has a nullable backing value, so "never
 * set" and "set to 0 or false" stay apart. The getter hides that difference. The matching
 * ShouldSerialize method, which protobuf-net consults while writing, exposes it, and Reset returns
 * the field to unset. Array fields have no such pair and are absent only when null. Fields the
 * reader does not recognise are kept in the extension object, so they survive a read followed by a
 * write.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class LockData : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Stays null until GetExtensionObject is called with createIfMissing true, for example when
	/// unknown fields are read.
	/// </summary>
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Null means unset. Any stored value, including 0, means set and is written. The other
	/// nullable fields below follow the same rule.
	/// </summary>
	private ulong? __pbn__lock_type;

	private ulong? __pbn__priority;

	private ulong? __pbn__sides;

	private bool? __pbn__except_actor;

	private bool? __pbn__except_household;

	/// <summary>
	/// Array fields hold their array by reference, and the setters compare references. Changing
	/// elements in place raises no change, while assigning a new array with equal contents does.
	/// </summary>
	private ulong[] exceptionSimIds;

	private ulong? __pbn__participant_enum;

	private ulong[] situationJobs;

	private ulong[] roleTags;

	private bool? __pbn__negate;

	private bool? __pbn__except_retail_employee;

	private ulong[] lockedSimIds;

	private ulong? __pbn__gender;

	private ulong[] agesValue;

	private ulong[] speciesValue;

	private uint? __pbn__match_type;

	private ulong? __pbn__ranked_stat_id;

	private ulong? __pbn__threshold_value;

	private uint? __pbn__threshold_comparison;

	private ulong[] buffIds;

	private uint[] creatureTypes;

	/// <summary>
	/// protobuf-net calls this to store or fetch unknown and extension fields. With createIfMissing
	/// false and nothing stored yet, it returns null.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// TwosComplement writes the value as a plain varint, not zigzag. A large ulong such as 2^63
	/// still round-trips, but it takes ten bytes.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
	public ulong lock_type
	{
		get
		{
			return __pbn__lock_type.GetValueOrDefault();
		}
		set
		{
			// The check compares the backing field. Assigning 0 to an unset field therefore sets it
			// and raises a change, as any other value does.
			if (__pbn__lock_type != value)
			{
				__pbn__lock_type = value;
				OnPropertyChanged("lock_type");
			}
		}
	}

	/// <summary>
	/// Returns true once the setter has stored any value, even 0. It returns false on a fresh
	/// instance or after Resetlock_type, and protobuf-net then leaves field 1 out.
	/// </summary>
	public bool ShouldSerializelock_type()
	{
		return __pbn__lock_type != null;
	}

	/// <summary>
	/// Clears the field without calling OnPropertyChanged, so listeners get no notification; the
	/// getter returns 0 again.
	/// </summary>
	public void Resetlock_type()
	{
		__pbn__lock_type = default(ulong?);
	}

	[ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
	public ulong priority
	{
		get
		{
			return __pbn__priority.GetValueOrDefault();
		}
		set
		{
			if (__pbn__priority != value)
			{
				__pbn__priority = value;
				OnPropertyChanged("priority");
			}
		}
	}

	public bool ShouldSerializepriority()
	{
		return __pbn__priority != null;
	}

	public void Resetpriority()
	{
		__pbn__priority = default(ulong?);
	}

	[ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
	public ulong sides
	{
		get
		{
			return __pbn__sides.GetValueOrDefault();
		}
		set
		{
			if (__pbn__sides != value)
			{
				__pbn__sides = value;
				OnPropertyChanged("sides");
			}
		}
	}

	public bool ShouldSerializesides()
	{
		return __pbn__sides != null;
	}

	public void Resetsides()
	{
		__pbn__sides = default(ulong?);
	}

	/// <summary>
	/// An unset field reads as false. Assigning false to an unset field stores it, as with the
	/// numeric fields.
	/// </summary>
	[ProtoMember(4)]
	public bool except_actor
	{
		get
		{
			return __pbn__except_actor.GetValueOrDefault();
		}
		set
		{
			if (__pbn__except_actor != value)
			{
				__pbn__except_actor = value;
				OnPropertyChanged("except_actor");
			}
		}
	}

	/// <summary>
	/// A false stored by the setter is written as false. Only a reset or never-assigned flag is
	/// left out.
	/// </summary>
	public bool ShouldSerializeexcept_actor()
	{
		return __pbn__except_actor != null;
	}

	public void Resetexcept_actor()
	{
		__pbn__except_actor = default(bool?);
	}

	[ProtoMember(5)]
	public bool except_household
	{
		get
		{
			return __pbn__except_household.GetValueOrDefault();
		}
		set
		{
			if (__pbn__except_household != value)
			{
				__pbn__except_household = value;
				OnPropertyChanged("except_household");
			}
		}
	}

	public bool ShouldSerializeexcept_household()
	{
		return __pbn__except_household != null;
	}

	public void Resetexcept_household()
	{
		__pbn__except_household = default(bool?);
	}

	/// <summary>
	/// Has no ShouldSerialize method: a null array writes nothing, and every element of a non-null
	/// array is written under tag 6.
	/// </summary>
	[ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
	public ulong[] exception_sim_ids
	{
		get
		{
			return exceptionSimIds;
		}
		set
		{
			if (exceptionSimIds != value)
			{
				exceptionSimIds = value;
				OnPropertyChanged("exception_sim_ids");
			}
		}
	}

	[ProtoMember(7, DataFormat = DataFormat.TwosComplement)]
	public ulong participant_enum
	{
		get
		{
			return __pbn__participant_enum.GetValueOrDefault();
		}
		set
		{
			if (__pbn__participant_enum != value)
			{
				__pbn__participant_enum = value;
				OnPropertyChanged("participant_enum");
			}
		}
	}

	public bool ShouldSerializeparticipant_enum()
	{
		return __pbn__participant_enum != null;
	}

	public void Resetparticipant_enum()
	{
		__pbn__participant_enum = default(ulong?);
	}

	[ProtoMember(8, DataFormat = DataFormat.TwosComplement)]
	public ulong[] situation_jobs
	{
		get
		{
			return situationJobs;
		}
		set
		{
			if (situationJobs != value)
			{
				situationJobs = value;
				OnPropertyChanged("situation_jobs");
			}
		}
	}

	[ProtoMember(9, DataFormat = DataFormat.TwosComplement)]
	public ulong[] role_tags
	{
		get
		{
			return roleTags;
		}
		set
		{
			if (roleTags != value)
			{
				roleTags = value;
				OnPropertyChanged("role_tags");
			}
		}
	}

	/// <summary>
	/// As with the other bool fields, ShouldSerializenegate lets a stored false be told apart from
	/// an absent field.
	/// </summary>
	[ProtoMember(10)]
	public bool negate
	{
		get
		{
			return __pbn__negate.GetValueOrDefault();
		}
		set
		{
			if (__pbn__negate != value)
			{
				__pbn__negate = value;
				OnPropertyChanged("negate");
			}
		}
	}

	public bool ShouldSerializenegate()
	{
		return __pbn__negate != null;
	}

	public void Resetnegate()
	{
		__pbn__negate = default(bool?);
	}

	[ProtoMember(11)]
	public bool except_retail_employee
	{
		get
		{
			return __pbn__except_retail_employee.GetValueOrDefault();
		}
		set
		{
			if (__pbn__except_retail_employee != value)
			{
				__pbn__except_retail_employee = value;
				OnPropertyChanged("except_retail_employee");
			}
		}
	}

	public bool ShouldSerializeexcept_retail_employee()
	{
		return __pbn__except_retail_employee != null;
	}

	public void Resetexcept_retail_employee()
	{
		__pbn__except_retail_employee = default(bool?);
	}

	[ProtoMember(12, DataFormat = DataFormat.TwosComplement)]
	public ulong[] locked_sim_ids
	{
		get
		{
			return lockedSimIds;
		}
		set
		{
			if (lockedSimIds != value)
			{
				lockedSimIds = value;
				OnPropertyChanged("locked_sim_ids");
			}
		}
	}

	[ProtoMember(13, DataFormat = DataFormat.TwosComplement)]
	public ulong gender
	{
		get
		{
			return __pbn__gender.GetValueOrDefault();
		}
		set
		{
			if (__pbn__gender != value)
			{
				__pbn__gender = value;
				OnPropertyChanged("gender");
			}
		}
	}

	public bool ShouldSerializegender()
	{
		return __pbn__gender != null;
	}

	public void Resetgender()
	{
		__pbn__gender = default(ulong?);
	}

	[ProtoMember(14, DataFormat = DataFormat.TwosComplement)]
	public ulong[] ages
	{
		get
		{
			return agesValue;
		}
		set
		{
			if (agesValue != value)
			{
				agesValue = value;
				OnPropertyChanged("ages");
			}
		}
	}

	[ProtoMember(15, DataFormat = DataFormat.TwosComplement)]
	public ulong[] species
	{
		get
		{
			return speciesValue;
		}
		set
		{
			if (speciesValue != value)
			{
				speciesValue = value;
				OnPropertyChanged("species");
			}
		}
	}

	/// <summary>
	/// A uint, unlike the ulong scalar fields, so values are limited to 0 through 4294967295.
	/// </summary>
	[ProtoMember(16)]
	public uint match_type
	{
		get
		{
			return __pbn__match_type.GetValueOrDefault();
		}
		set
		{
			if (__pbn__match_type != value)
			{
				__pbn__match_type = value;
				OnPropertyChanged("match_type");
			}
		}
	}

	public bool ShouldSerializematch_type()
	{
		return __pbn__match_type != null;
	}

	public void Resetmatch_type()
	{
		__pbn__match_type = default(uint?);
	}

	[ProtoMember(17, DataFormat = DataFormat.TwosComplement)]
	public ulong ranked_stat_id
	{
		get
		{
			return __pbn__ranked_stat_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__ranked_stat_id != value)
			{
				__pbn__ranked_stat_id = value;
				OnPropertyChanged("ranked_stat_id");
			}
		}
	}

	public bool ShouldSerializeranked_stat_id()
	{
		return __pbn__ranked_stat_id != null;
	}

	public void Resetranked_stat_id()
	{
		__pbn__ranked_stat_id = default(ulong?);
	}

	/// <summary>
	/// Has no DataFormat attribute, unlike lock_type, but a ulong member in the default format is
	/// also written as a plain varint.
	/// </summary>
	[ProtoMember(18)]
	public ulong threshold_value
	{
		get
		{
			return __pbn__threshold_value.GetValueOrDefault();
		}
		set
		{
			if (__pbn__threshold_value != value)
			{
				__pbn__threshold_value = value;
				OnPropertyChanged("threshold_value");
			}
		}
	}

	public bool ShouldSerializethreshold_value()
	{
		return __pbn__threshold_value != null;
	}

	public void Resetthreshold_value()
	{
		__pbn__threshold_value = default(ulong?);
	}

	/// <summary>
	/// Paired with threshold_value only by name. The class has no rule tying the two, so either can
	/// be set or reset alone.
	/// </summary>
	[ProtoMember(19)]
	public uint threshold_comparison
	{
		get
		{
			return __pbn__threshold_comparison.GetValueOrDefault();
		}
		set
		{
			if (__pbn__threshold_comparison != value)
			{
				__pbn__threshold_comparison = value;
				OnPropertyChanged("threshold_comparison");
			}
		}
	}

	public bool ShouldSerializethreshold_comparison()
	{
		return __pbn__threshold_comparison != null;
	}

	public void Resetthreshold_comparison()
	{
		__pbn__threshold_comparison = default(uint?);
	}

	[ProtoMember(20, DataFormat = DataFormat.TwosComplement)]
	public ulong[] buff_ids
	{
		get
		{
			return buffIds;
		}
		set
		{
			if (buffIds != value)
			{
				buffIds = value;
				OnPropertyChanged("buff_ids");
			}
		}
	}

	/// <summary>
	/// The only uint array. With no DataFormat, each element uses the default varint encoding, and
	/// null is its only absent state.
	/// </summary>
	[ProtoMember(21)]
	public uint[] creature_types
	{
		get
		{
			return creatureTypes;
		}
		set
		{
			if (creatureTypes != value)
			{
				creatureTypes = value;
				OnPropertyChanged("creature_types");
			}
		}
	}
}

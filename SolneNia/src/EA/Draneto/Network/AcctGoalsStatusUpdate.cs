/*
 * Defines a protobuf-net message carrying an account id and six repeated fields: goal ids, goal
 * values, goal objectives and three arrays of per-goal flags. Each setter stores the new value and
 * calls the base class's OnPropertyChanged only when it differs from the stored one. account_id
 * sits in a nullable field, so it is written only after an assignment, and Resetaccount_id returns
 * it to unset. The arrays are held by reference, and fields this class does not declare are kept
 * in the extension store so they survive a read and a later write.
 */
namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class AcctGoalsStatusUpdate : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private ulong? __pbn__account_id;

	private ulong[] __pbn__goals_updated;

	private long[] __pbn__goal_values;

	private long[] __pbn__goal_objectives;

	private bool[] __pbn__goals_that_are_money;

	private bool[] __pbn__goals_that_show_progress;

	private bool[] __pbn__goals_with_update_tooltip_in_special_cases;

	[ProtoBuf.ProtoMember(1)]
	public ulong account_id
	{
		get
		{
			return __pbn__account_id.GetValueOrDefault();
		}
		set
		{
			// Assigning 0 while unset stores account_id, so it is written.
			if (__pbn__account_id != value)
			{
				__pbn__account_id = value;
				OnPropertyChanged("account_id");
			}
		}
	}

	/// <summary>
	/// protobuf-net calls this before writing field 1 and leaves the field out while it returns
	/// false.
	/// </summary>
	public bool ShouldSerializeaccount_id()
	{
		return __pbn__account_id.HasValue;
	}

	/// <summary>
	/// Clears back to unset without calling OnPropertyChanged, so the getter returns 0 again and
	/// field 1 is no longer written.
	/// </summary>
	public void Resetaccount_id()
	{
		__pbn__account_id = null;
	}

	[ProtoBuf.ProtoMember(2)]
	public ulong[] goals_updated
	{
		get
		{
			return __pbn__goals_updated;
		}
		set
		{
			// object.Equals on arrays compares references, so a new array with the same contents
			// still counts as a change and raises the event.
			if (!object.Equals(__pbn__goals_updated, value))
			{
				__pbn__goals_updated = value;
				OnPropertyChanged("goals_updated");
			}
		}
	}

	[ProtoBuf.ProtoMember(3)]
	public long[] goal_values
	{
		get
		{
			return __pbn__goal_values;
		}
		set
		{
			if (!object.Equals(__pbn__goal_values, value))
			{
				__pbn__goal_values = value;
				OnPropertyChanged("goal_values");
			}
		}
	}

	[ProtoBuf.ProtoMember(4)]
	public long[] goal_objectives
	{
		get
		{
			return __pbn__goal_objectives;
		}
		set
		{
			if (!object.Equals(__pbn__goal_objectives, value))
			{
				__pbn__goal_objectives = value;
				OnPropertyChanged("goal_objectives");
			}
		}
	}

	[ProtoBuf.ProtoMember(5)]
	public bool[] goals_that_are_money
	{
		get
		{
			return __pbn__goals_that_are_money;
		}
		set
		{
			if (!object.Equals(__pbn__goals_that_are_money, value))
			{
				__pbn__goals_that_are_money = value;
				OnPropertyChanged("goals_that_are_money");
			}
		}
	}

	[ProtoBuf.ProtoMember(6)]
	public bool[] goals_that_show_progress
	{
		get
		{
			return __pbn__goals_that_show_progress;
		}
		set
		{
			if (!object.Equals(__pbn__goals_that_show_progress, value))
			{
				__pbn__goals_that_show_progress = value;
				OnPropertyChanged("goals_that_show_progress");
			}
		}
	}

	[ProtoBuf.ProtoMember(7)]
	public bool[] goals_with_update_tooltip_in_special_cases
	{
		get
		{
			return __pbn__goals_with_update_tooltip_in_special_cases;
		}
		set
		{
			if (!object.Equals(__pbn__goals_with_update_tooltip_in_special_cases, value))
			{
				__pbn__goals_with_update_tooltip_in_special_cases = value;
				OnPropertyChanged("goals_with_update_tooltip_in_special_cases");
			}
		}
	}

	private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return GetExtensionObject(createIfMissing);
	}
}

/*
 * Defines protobuf-net message contracts for a sim's goal progress, its selected aspiration and
 * its satisfaction rewards. Each optional scalar keeps a nullable backing field. Its getter reads
 * the type default while the field is null, and its setter stores the value and calls the
 * inherited OnPropertyChanged only when the value differs. The matching ShouldSerialize method
 * lets protobuf-net leave unset fields off the wire, and the Reset method makes a field unset
 * again. Every class also keeps an extension store for fields that this contract does not declare.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network;


/// <summary>
/// The class does not check that its arrays share a length, so a sender and a reader must agree on
/// how entries line up.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class GoalsStatusUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
	/// <summary>
	/// Holds any decoded fields whose numbers are not declared in this contract. The store is
	/// reached only through the explicit GetExtensionObject at the end of the class.
	/// </summary>
	private global::ProtoBuf.IExtension __pbn__extensionData;

	[ProtoMember(1)]
	public ulong sim_id
	{
		get
		{
			return __pbn__sim_id.GetValueOrDefault();
		}
		set
		{
			// The comparison uses the backing field, so assigning 0 to an unset sim_id stores it
			// and the field goes on the wire.
			if (__pbn__sim_id != value)
			{
				__pbn__sim_id = value;
				this.OnPropertyChanged("sim_id");
			}
		}
	}

	/// <summary>
	/// protobuf-net calls this by naming convention before writing field 1. It returns true once
	/// any value has been assigned, 0 included, so a set 0 is sent while an unset id is not.
	/// </summary>
	public bool ShouldSerializesim_id()
	{
		return __pbn__sim_id != null;
	}

	/// <summary>
	/// Returns the id to unset: the getter then reads 0 and the field is omitted. No change
	/// notification is raised here.
	/// </summary>
	public void Resetsim_id()
	{
		__pbn__sim_id = null;
	}

	[ProtoMember(2)]
	public ulong[] goals_updated
	{
		get
		{
			return __pbn__goals_updated;
		}
		set
		{
			// Static Equals on arrays compares references. Reassigning the same array after
			// editing it in place raises no notification, while a new array with equal contents
			// counts as a change.
			if (!Equals(__pbn__goals_updated, value))
			{
				__pbn__goals_updated = value;
				this.OnPropertyChanged("goals_updated");
			}
		}
	}

	[ProtoMember(3)]
	public long[] goal_values
	{
		get
		{
			return __pbn__goal_values;
		}
		set
		{
			if (!Equals(__pbn__goal_values, value))
			{
				__pbn__goal_values = value;
				this.OnPropertyChanged("goal_values");
			}
		}
	}

	[ProtoMember(4)]
	public long[] goal_objectives
	{
		get
		{
			return __pbn__goal_objectives;
		}
		set
		{
			if (!Equals(__pbn__goal_objectives, value))
			{
				__pbn__goal_objectives = value;
				this.OnPropertyChanged("goal_objectives");
			}
		}
	}

	[ProtoMember(5)]
	public bool[] goals_that_are_money
	{
		get
		{
			return __pbn__goals_that_are_money;
		}
		set
		{
			if (!Equals(__pbn__goals_that_are_money, value))
			{
				__pbn__goals_that_are_money = value;
				this.OnPropertyChanged("goals_that_are_money");
			}
		}
	}

	[ProtoMember(6)]
	public bool cheats_used
	{
		get
		{
			return __pbn__cheats_used.GetValueOrDefault();
		}
		set
		{
			// Setting false on an unset flag stores it.
			if (__pbn__cheats_used != value)
			{
				__pbn__cheats_used = value;
				this.OnPropertyChanged("cheats_used");
			}
		}
	}

	public bool ShouldSerializecheats_used()
	{
		return __pbn__cheats_used != null;
	}

	public void Resetcheats_used()
	{
		__pbn__cheats_used = null;
	}

	[ProtoMember(7)]
	public bool[] goals_that_show_progress
	{
		get
		{
			return __pbn__goals_that_show_progress;
		}
		set
		{
			if (!Equals(__pbn__goals_that_show_progress, value))
			{
				__pbn__goals_that_show_progress = value;
				this.OnPropertyChanged("goals_that_show_progress");
			}
		}
	}

	[ProtoMember(8)]
	public bool[] goals_with_update_tooltip_in_special_cases
	{
		get
		{
			return __pbn__goals_with_update_tooltip_in_special_cases;
		}
		set
		{
			if (!Equals(__pbn__goals_with_update_tooltip_in_special_cases, value))
			{
				__pbn__goals_with_update_tooltip_in_special_cases = value;
				this.OnPropertyChanged("goals_with_update_tooltip_in_special_cases");
			}
		}
	}

	/// <summary>
	/// Null here means absent on the wire, which is kept distinct from an explicit 0.
	/// </summary>
	private ulong? __pbn__sim_id;

	private ulong[] __pbn__goals_updated;

	private long[] __pbn__goal_values;

	private long[] __pbn__goal_objectives;

	private bool[] __pbn__goals_that_are_money;

	private bool? __pbn__cheats_used;

	private bool[] __pbn__goals_that_show_progress;

	private bool[] __pbn__goals_with_update_tooltip_in_special_cases;

	/// <summary>
	/// The explicit interface implementation keeps this member off the public surface. The store is
	/// created lazily only when createIfMissing is true.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
/// <summary>
/// Carries two optional ids for one sim. Each id can be unset independently and is then omitted on
/// encode.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class SelectedAspirationUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
	private global::ProtoBuf.IExtension __pbn__extensionData;

	[ProtoMember(1)]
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
				this.OnPropertyChanged("sim_id");
			}
		}
	}

	public bool ShouldSerializesim_id()
	{
		return __pbn__sim_id != null;
	}

	public void Resetsim_id()
	{
		__pbn__sim_id = null;
	}

	[ProtoMember(2)]
	public ulong aspiration_selected
	{
		get
		{
			return __pbn__aspiration_selected.GetValueOrDefault();
		}
		set
		{
			if (__pbn__aspiration_selected != value)
			{
				__pbn__aspiration_selected = value;
				this.OnPropertyChanged("aspiration_selected");
			}
		}
	}

	public bool ShouldSerializeaspiration_selected()
	{
		return __pbn__aspiration_selected != null;
	}

	public void Resetaspiration_selected()
	{
		__pbn__aspiration_selected = null;
	}

	private ulong? __pbn__sim_id;

	private ulong? __pbn__aspiration_selected;

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
/// <summary>
/// Describes one reward entry. reward_id is required, and every other scalar is optional with the
/// same nullable pattern as above.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class SatisfactionReward : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
	private global::ProtoBuf.IExtension __pbn__extensionData;

	/// <summary>
	/// The numeric values are what goes on the wire, so changing them breaks compatibility with
	/// existing encoded data.
	/// </summary>
	[ProtoContract]
	public enum REWARD_TYPE
	{
		MONEY = 0,
		BUFF = 1,
		OBJECT = 2,
		TRAIT = 3,
		CASPART = 4
	}

	/// <summary>
	/// IsRequired makes protobuf-net always write this field, 0 included. That is why it has a
	/// plain backing field and no ShouldSerialize or Reset pair.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong reward_id
	{
		get
		{
			return __pbn__reward_id;
		}
		set
		{
			// The backing field starts at 0, so assigning 0 to a fresh instance raises no
			// notification.
			if (__pbn__reward_id != value)
			{
				__pbn__reward_id = value;
				this.OnPropertyChanged("reward_id");
			}
		}
	}

	[ProtoMember(2)]
	public uint cost
	{
		get
		{
			return __pbn__cost.GetValueOrDefault();
		}
		set
		{
			if (__pbn__cost != value)
			{
				__pbn__cost = value;
				this.OnPropertyChanged("cost");
			}
		}
	}

	public bool ShouldSerializecost()
	{
		return __pbn__cost != null;
	}

	public void Resetcost()
	{
		__pbn__cost = null;
	}

	[ProtoMember(3)]
	public bool affordable
	{
		get
		{
			return __pbn__affordable.GetValueOrDefault();
		}
		set
		{
			if (__pbn__affordable != value)
			{
				__pbn__affordable = value;
				this.OnPropertyChanged("affordable");
			}
		}
	}

	public bool ShouldSerializeaffordable()
	{
		return __pbn__affordable != null;
	}

	public void Resetaffordable()
	{
		__pbn__affordable = null;
	}

	[ProtoMember(4)]
	public bool available
	{
		get
		{
			return __pbn__available.GetValueOrDefault();
		}
		set
		{
			if (__pbn__available != value)
			{
				__pbn__available = value;
				this.OnPropertyChanged("available");
			}
		}
	}

	public bool ShouldSerializeavailable()
	{
		return __pbn__available != null;
	}

	public void Resetavailable()
	{
		__pbn__available = null;
	}

	/// <summary>
	/// An unset type reads as MONEY. Assigning MONEY to an unset field stores it, so the wire then
	/// carries the type.
	/// </summary>
	[DefaultValue(REWARD_TYPE.MONEY)]
	[ProtoMember(5)]
	public REWARD_TYPE type
	{
		get
		{
			return __pbn__type.GetValueOrDefault();
		}
		set
		{
			if (__pbn__type != value)
			{
				__pbn__type = value;
				this.OnPropertyChanged("type");
			}
		}
	}

	/// <summary>
	/// Returning true for an explicitly set MONEY overrides the DefaultValue attribute, which would
	/// otherwise let protobuf-net skip a value equal to the default.
	/// </summary>
	public bool ShouldSerializetype()
	{
		return __pbn__type != null;
	}

	public void Resettype()
	{
		__pbn__type = null;
	}

	/// <summary>
	/// Compared with object Equals, so whether a reassignment notifies depends on LocalizedString's
	/// own equality. A null tooltip is simply not written.
	/// </summary>
	[ProtoMember(6)]
	public LocalizedString unavailable_tooltip
	{
		get
		{
			return __pbn__unavailable_tooltip;
		}
		set
		{
			if (!Equals(__pbn__unavailable_tooltip, value))
			{
				__pbn__unavailable_tooltip = value;
				this.OnPropertyChanged("unavailable_tooltip");
			}
		}
	}

	/// <summary>
	/// A non-nullable field, so an unassigned reward_id encodes as 0.
	/// </summary>
	private ulong __pbn__reward_id;

	private uint? __pbn__cost;

	private bool? __pbn__affordable;

	private bool? __pbn__available;

	private REWARD_TYPE? __pbn__type;

	private LocalizedString __pbn__unavailable_tooltip;

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
/// <summary>
/// Groups the reward entries offered to one sim, identified by the required sim_id.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class SatisfactionRewards : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
	private global::ProtoBuf.IExtension __pbn__extensionData;

	[ProtoMember(1, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return __pbn__sim_id;
		}
		set
		{
			// Assigning 0 to a fresh instance matches the initial field value, so no notification
			// is raised.
			if (__pbn__sim_id != value)
			{
				__pbn__sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}
	}

	[ProtoMember(2)]
	public List<SatisfactionReward> rewards { get; } = new List<SatisfactionReward>();


	private ulong __pbn__sim_id;

	/// <summary>
	/// Same lazy extension store as the other messages, kept separate per instance.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

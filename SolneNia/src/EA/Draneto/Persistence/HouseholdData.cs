/*
 * Protobuf-net message for one household: its ids, name, zone, money, object, id and reward lists,
 * creator and modifier details, several flags, and nested scenario and rule-set messages.
 * household_id is the single required member. Every other scalar and string keeps a nullable
 * backing field, so unset stays distinct from 0, false or "". Protobuf-net finds the
 * ShouldSerialize methods by name and reads that state from them; the Reset methods return a field
 * to unset. Each setter compares against the backing field and calls the base class's
 * OnPropertyChanged only on a real change. Members are independent of one another; ToString only
 * reads name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class HouseholdData : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Keeps fields read under tags this class does not map, so re-serialising the instance writes
	/// them back instead of dropping them.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ulong? __pbn__account_id;

	private ulong _household_id;

	private string __pbn__name;

	private ulong? __pbn__home_zone;

	private ulong? __pbn__money;

	private ObjectList _inventory;

	private ulong? __pbn__last_played_sim_id;

	private ulong? __pbn__creation_time;

	private IdList _sims;

	private IdList _owned_lots;

	private uint? __pbn__instanced_object_count;

	private uint? __pbn__revision;

	private GameplayHouseholdData _gameplay_data;

	private ulong[] _cas_inventory;

	private string __pbn__description;

	private ulong? __pbn__last_modified_time;

	private ulong? __pbn__creator_id;

	private string __pbn__creator_name;

	private byte[] __pbn__creator_uuid;

	private ulong? __pbn__modifier_id;

	private string __pbn__modifier_name;

	private RewardPartList _reward_inventory;

	private bool? __pbn__hidden;

	private bool? __pbn__cheats_enabled;

	private bool? __pbn__needs_welcome_wagon;

	private ulong? __pbn__premade_household_id;

	private IdList _pending_urnstones;

	private bool? __pbn__is_unplayed;

	private bool? __pbn__is_player;

	private ulong? __pbn__premade_household_template_id;

	private ScenarioData _scenario_data;

	private StoryProgressionRuleSet _story_progression_rule_set;

	private bool? __pbn__dependent;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize writes the ulong as 8 bytes whatever its value; a varint would take 1 byte for 5,
	/// 9 bytes from 2^56 and 10 from 2^63.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong account_id
	{
		get
		{
			return __pbn__account_id.GetValueOrDefault(0uL);
		}
		set
		{
			// The setter compares the backing field, not the getter that turns unset into 0.
			// Assigning 0 to an unset field stores it, raises a notification and puts it in the
			// output.
			if (__pbn__account_id != value)
			{
				__pbn__account_id = value;
				OnPropertyChanged("account_id");
			}
		}
	}

	public bool ShouldSerializeaccount_id()
	{
		return __pbn__account_id.HasValue;
	}

	/// <summary>
	/// Reset is the only way back to unset: the setter takes a plain ulong, so after any
	/// assignment, 0 included, the field has a value. Reset also does not call OnPropertyChanged.
	/// </summary>
	public void Resetaccount_id()
	{
		__pbn__account_id = null;
	}

	/// <summary>
	/// The only required member here: it is written even when 0. Its backing field is a plain
	/// ulong, so it has no unset state, no ShouldSerialize and no Reset.
	/// </summary>
	[ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = true)]
	public ulong household_id
	{
		get
		{
			return _household_id;
		}
		set
		{
			if (_household_id != value)
			{
				_household_id = value;
				OnPropertyChanged("household_id");
			}
		}
	}

	[ProtoMember(3)]
	[System.ComponentModel.DefaultValue("")]
	public string name
	{
		get
		{
			// Unset reads as "", so callers of the getter cannot tell null from an empty name;
			// ShouldSerializename can, and an assigned "" is written as an empty field.
			return __pbn__name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__name, value, StringComparison.Ordinal))
			{
				__pbn__name = value;
				OnPropertyChanged("name");
			}
		}
	}

	public bool ShouldSerializename()
	{
		return __pbn__name != null;
	}

	/// <summary>
	/// Assigning null through the setter also unsets the name, and unlike Reset it calls
	/// OnPropertyChanged when a value was stored before.
	/// </summary>
	public void Resetname()
	{
		__pbn__name = null;
	}

	[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
	public ulong home_zone
	{
		get
		{
			return __pbn__home_zone.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__home_zone != value)
			{
				__pbn__home_zone = value;
				OnPropertyChanged("home_zone");
			}
		}
	}

	public bool ShouldSerializehome_zone()
	{
		return __pbn__home_zone.HasValue;
	}

	public void Resethome_zone()
	{
		__pbn__home_zone = null;
	}

	/// <summary>
	/// Without FixedSize, money is a varint: 1000 needs 10 bits and takes 2 bytes, and an
	/// explicitly set 0 takes 1.
	/// </summary>
	[ProtoMember(5)]
	public ulong money
	{
		get
		{
			return __pbn__money.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__money != value)
			{
				__pbn__money = value;
				OnPropertyChanged("money");
			}
		}
	}

	public bool ShouldSerializemoney()
	{
		return __pbn__money.HasValue;
	}

	public void Resetmoney()
	{
		__pbn__money = null;
	}

	/// <summary>
	/// Like the other reference-typed members here, it has no ShouldSerialize or Reset pair; null
	/// is its only empty state.
	/// </summary>
	[ProtoMember(6)]
	public ObjectList inventory
	{
		get
		{
			return _inventory;
		}
		set
		{
			// object.Equals returns true for the same reference and otherwise defers to
			// ObjectList's own Equals. Adding to or editing the current list does not pass through
			// this setter, so nothing is called for it.
			if (!object.Equals(_inventory, value))
			{
				_inventory = value;
				OnPropertyChanged("inventory");
			}
		}
	}

	[ProtoMember(9, DataFormat = DataFormat.FixedSize)]
	public ulong last_played_sim_id
	{
		get
		{
			return __pbn__last_played_sim_id.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__last_played_sim_id != value)
			{
				__pbn__last_played_sim_id = value;
				OnPropertyChanged("last_played_sim_id");
			}
		}
	}

	public bool ShouldSerializelast_played_sim_id()
	{
		return __pbn__last_played_sim_id.HasValue;
	}

	public void Resetlast_played_sim_id()
	{
		__pbn__last_played_sim_id = null;
	}

	/// <summary>
	/// Varint, not FixedSize: the encoded length grows by one byte for every 7 bits the value
	/// needs.
	/// </summary>
	[ProtoMember(10)]
	public ulong creation_time
	{
		get
		{
			return __pbn__creation_time.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__creation_time != value)
			{
				__pbn__creation_time = value;
				OnPropertyChanged("creation_time");
			}
		}
	}

	public bool ShouldSerializecreation_time()
	{
		return __pbn__creation_time.HasValue;
	}

	public void Resetcreation_time()
	{
		__pbn__creation_time = null;
	}

	[ProtoMember(11)]
	public IdList sims
	{
		get
		{
			return _sims;
		}
		set
		{
			if (!object.Equals(_sims, value))
			{
				_sims = value;
				OnPropertyChanged("sims");
			}
		}
	}

	[ProtoMember(12)]
	public IdList owned_lots
	{
		get
		{
			return _owned_lots;
		}
		set
		{
			if (!object.Equals(_owned_lots, value))
			{
				_owned_lots = value;
				OnPropertyChanged("owned_lots");
			}
		}
	}

	/// <summary>
	/// As a uint varint, values up to 127 take 1 byte and values up to 16383 take 2.
	/// </summary>
	[ProtoMember(13)]
	public uint instanced_object_count
	{
		get
		{
			return __pbn__instanced_object_count.GetValueOrDefault(0u);
		}
		set
		{
			if (__pbn__instanced_object_count != value)
			{
				__pbn__instanced_object_count = value;
				OnPropertyChanged("instanced_object_count");
			}
		}
	}

	public bool ShouldSerializeinstanced_object_count()
	{
		return __pbn__instanced_object_count.HasValue;
	}

	public void Resetinstanced_object_count()
	{
		__pbn__instanced_object_count = null;
	}

	/// <summary>
	/// Unset reads as 0, so to the getter a stored 0 and an absent revision look the same; only
	/// ShouldSerializerevision tells them apart.
	/// </summary>
	[ProtoMember(15)]
	public uint revision
	{
		get
		{
			return __pbn__revision.GetValueOrDefault(0u);
		}
		set
		{
			if (__pbn__revision != value)
			{
				__pbn__revision = value;
				OnPropertyChanged("revision");
			}
		}
	}

	public bool ShouldSerializerevision()
	{
		return __pbn__revision.HasValue;
	}

	public void Resetrevision()
	{
		__pbn__revision = null;
	}

	[ProtoMember(16)]
	public GameplayHouseholdData gameplay_data
	{
		get
		{
			return _gameplay_data;
		}
		set
		{
			if (!object.Equals(_gameplay_data, value))
			{
				_gameplay_data = value;
				OnPropertyChanged("gameplay_data");
			}
		}
	}

	/// <summary>
	/// No FixedSize, so each element is encoded as a varint rather than in 8 fixed bytes.
	/// </summary>
	[ProtoMember(17)]
	public ulong[] cas_inventory
	{
		get
		{
			return _cas_inventory;
		}
		set
		{
			// For arrays object.Equals compares references. A new array with the same contents
			// still counts as a change, and writing into the current array calls nothing.
			if (!object.Equals(_cas_inventory, value))
			{
				_cas_inventory = value;
				OnPropertyChanged("cas_inventory");
			}
		}
	}

	[ProtoMember(18)]
	[System.ComponentModel.DefaultValue("")]
	public string description
	{
		get
		{
			// The same null-versus-"" rule as for name holds for description, creator_name and
			// modifier_name.
			return __pbn__description ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__description, value, StringComparison.Ordinal))
			{
				__pbn__description = value;
				OnPropertyChanged("description");
			}
		}
	}

	public bool ShouldSerializedescription()
	{
		return __pbn__description != null;
	}

	public void Resetdescription()
	{
		__pbn__description = null;
	}

	[ProtoMember(19)]
	public ulong last_modified_time
	{
		get
		{
			return __pbn__last_modified_time.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__last_modified_time != value)
			{
				__pbn__last_modified_time = value;
				OnPropertyChanged("last_modified_time");
			}
		}
	}

	public bool ShouldSerializelast_modified_time()
	{
		return __pbn__last_modified_time.HasValue;
	}

	public void Resetlast_modified_time()
	{
		__pbn__last_modified_time = null;
	}

	/// <summary>
	/// Fixed 8 bytes on the wire, like account_id.
	/// </summary>
	[ProtoMember(20, DataFormat = DataFormat.FixedSize)]
	public ulong creator_id
	{
		get
		{
			return __pbn__creator_id.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__creator_id != value)
			{
				__pbn__creator_id = value;
				OnPropertyChanged("creator_id");
			}
		}
	}

	public bool ShouldSerializecreator_id()
	{
		return __pbn__creator_id.HasValue;
	}

	public void Resetcreator_id()
	{
		__pbn__creator_id = null;
	}

	[ProtoMember(21)]
	[System.ComponentModel.DefaultValue("")]
	public string creator_name
	{
		get
		{
			return __pbn__creator_name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__creator_name, value, StringComparison.Ordinal))
			{
				__pbn__creator_name = value;
				OnPropertyChanged("creator_name");
			}
		}
	}

	public bool ShouldSerializecreator_name()
	{
		return __pbn__creator_name != null;
	}

	public void Resetcreator_name()
	{
		__pbn__creator_name = null;
	}

	[ProtoMember(22)]
	public byte[] creator_uuid
	{
		get
		{
			// Unlike the string members, this getter does not swap in an empty value: unset reads
			// as null.
			return __pbn__creator_uuid;
		}
		set
		{
			if (!object.Equals(__pbn__creator_uuid, value))
			{
				__pbn__creator_uuid = value;
				OnPropertyChanged("creator_uuid");
			}
		}
	}

	/// <summary>
	/// An assigned empty array is not null, so it counts as set and is written as a zero-length
	/// field.
	/// </summary>
	public bool ShouldSerializecreator_uuid()
	{
		return __pbn__creator_uuid != null;
	}

	public void Resetcreator_uuid()
	{
		__pbn__creator_uuid = null;
	}

	[ProtoMember(23, DataFormat = DataFormat.FixedSize)]
	public ulong modifier_id
	{
		get
		{
			return __pbn__modifier_id.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__modifier_id != value)
			{
				__pbn__modifier_id = value;
				OnPropertyChanged("modifier_id");
			}
		}
	}

	public bool ShouldSerializemodifier_id()
	{
		return __pbn__modifier_id.HasValue;
	}

	public void Resetmodifier_id()
	{
		__pbn__modifier_id = null;
	}

	[ProtoMember(24)]
	[System.ComponentModel.DefaultValue("")]
	public string modifier_name
	{
		get
		{
			return __pbn__modifier_name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__modifier_name, value, StringComparison.Ordinal))
			{
				__pbn__modifier_name = value;
				OnPropertyChanged("modifier_name");
			}
		}
	}

	public bool ShouldSerializemodifier_name()
	{
		return __pbn__modifier_name != null;
	}

	public void Resetmodifier_name()
	{
		__pbn__modifier_name = null;
	}

	[ProtoMember(25)]
	public RewardPartList reward_inventory
	{
		get
		{
			return _reward_inventory;
		}
		set
		{
			if (!object.Equals(_reward_inventory, value))
			{
				_reward_inventory = value;
				OnPropertyChanged("reward_inventory");
			}
		}
	}

	/// <summary>
	/// Unset reads as false. The setter compares the nullable field, so a first assignment of false
	/// stores it and the field is then written. The other bool members here behave the same way.
	/// </summary>
	[ProtoMember(26)]
	public bool hidden
	{
		get
		{
			return __pbn__hidden.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__hidden != value)
			{
				__pbn__hidden = value;
				OnPropertyChanged("hidden");
			}
		}
	}

	public bool ShouldSerializehidden()
	{
		return __pbn__hidden.HasValue;
	}

	public void Resethidden()
	{
		__pbn__hidden = null;
	}

	[ProtoMember(27)]
	public bool cheats_enabled
	{
		get
		{
			return __pbn__cheats_enabled.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__cheats_enabled != value)
			{
				__pbn__cheats_enabled = value;
				OnPropertyChanged("cheats_enabled");
			}
		}
	}

	public bool ShouldSerializecheats_enabled()
	{
		return __pbn__cheats_enabled.HasValue;
	}

	public void Resetcheats_enabled()
	{
		__pbn__cheats_enabled = null;
	}

	[ProtoMember(28)]
	public bool needs_welcome_wagon
	{
		get
		{
			return __pbn__needs_welcome_wagon.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__needs_welcome_wagon != value)
			{
				__pbn__needs_welcome_wagon = value;
				OnPropertyChanged("needs_welcome_wagon");
			}
		}
	}

	public bool ShouldSerializeneeds_welcome_wagon()
	{
		return __pbn__needs_welcome_wagon.HasValue;
	}

	public void Resetneeds_welcome_wagon()
	{
		__pbn__needs_welcome_wagon = null;
	}

	/// <summary>
	/// The only ..._id member here without FixedSize, so it is a varint: an id of 2^63 or more
	/// takes 10 bytes.
	/// </summary>
	[ProtoMember(29)]
	public ulong premade_household_id
	{
		get
		{
			return __pbn__premade_household_id.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__premade_household_id != value)
			{
				__pbn__premade_household_id = value;
				OnPropertyChanged("premade_household_id");
			}
		}
	}

	public bool ShouldSerializepremade_household_id()
	{
		return __pbn__premade_household_id.HasValue;
	}

	public void Resetpremade_household_id()
	{
		__pbn__premade_household_id = null;
	}

	[ProtoMember(30)]
	public IdList pending_urnstones
	{
		get
		{
			return _pending_urnstones;
		}
		set
		{
			if (!object.Equals(_pending_urnstones, value))
			{
				_pending_urnstones = value;
				OnPropertyChanged("pending_urnstones");
			}
		}
	}

	/// <summary>
	/// Declared after tag 30 but carries tag 14. The tag number, not the place in the class,
	/// identifies the field on the wire, so after renumbering, data written under 14 would no
	/// longer land here.
	/// </summary>
	[ProtoMember(14)]
	public bool is_unplayed
	{
		get
		{
			return __pbn__is_unplayed.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__is_unplayed != value)
			{
				__pbn__is_unplayed = value;
				OnPropertyChanged("is_unplayed");
			}
		}
	}

	public bool ShouldSerializeis_unplayed()
	{
		return __pbn__is_unplayed.HasValue;
	}

	public void Resetis_unplayed()
	{
		__pbn__is_unplayed = null;
	}

	[ProtoMember(31)]
	public bool is_player
	{
		get
		{
			return __pbn__is_player.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__is_player != value)
			{
				__pbn__is_player = value;
				OnPropertyChanged("is_player");
			}
		}
	}

	public bool ShouldSerializeis_player()
	{
		return __pbn__is_player.HasValue;
	}

	public void Resetis_player()
	{
		__pbn__is_player = null;
	}

	[ProtoMember(32, DataFormat = DataFormat.FixedSize)]
	public ulong premade_household_template_id
	{
		get
		{
			return __pbn__premade_household_template_id.GetValueOrDefault(0uL);
		}
		set
		{
			if (__pbn__premade_household_template_id != value)
			{
				__pbn__premade_household_template_id = value;
				OnPropertyChanged("premade_household_template_id");
			}
		}
	}

	public bool ShouldSerializepremade_household_template_id()
	{
		return __pbn__premade_household_template_id.HasValue;
	}

	public void Resetpremade_household_template_id()
	{
		__pbn__premade_household_template_id = null;
	}

	[ProtoMember(33)]
	public ScenarioData scenario_data
	{
		get
		{
			return _scenario_data;
		}
		set
		{
			if (!object.Equals(_scenario_data, value))
			{
				_scenario_data = value;
				OnPropertyChanged("scenario_data");
			}
		}
	}

	[ProtoMember(34)]
	public StoryProgressionRuleSet story_progression_rule_set
	{
		get
		{
			return _story_progression_rule_set;
		}
		set
		{
			if (!object.Equals(_story_progression_rule_set, value))
			{
				_story_progression_rule_set = value;
				OnPropertyChanged("story_progression_rule_set");
			}
		}
	}

	[ProtoMember(35)]
	public bool dependent
	{
		get
		{
			return __pbn__dependent.GetValueOrDefault(defaultValue: false);
		}
		set
		{
			if (__pbn__dependent != value)
			{
				__pbn__dependent = value;
				OnPropertyChanged("dependent");
			}
		}
	}

	public bool ShouldSerializedependent()
	{
		return __pbn__dependent.HasValue;
	}

	public void Resetdependent()
	{
		__pbn__dependent = null;
	}

	/// <summary>
	/// Returns name, so a household with no name shows as "" rather than null.
	/// </summary>
	public override string ToString()
	{
		return name;
	}
}

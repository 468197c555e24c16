/*
 * Holds the contents of a sim personality assignment dialog as a protobuf-net message, in which
 * fields 1 to 4 are required and the rest are optional. Optional scalars keep presence in nullable
 * backing fields, which ShouldSerialize reports and Reset clears. Reference and array fields are
 * plain fields that start null. Every setter compares the old and new values and calls
 * OnPropertyChanged with the property name only when they differ. Unknown fields read from the
 * wire go into the extension store, so they survive a round trip.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network;

[ProtoContract]
public class SimPersonalityAssignmentDialog : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// GetExtensionObject creates this store lazily when it is called with createIfMissing true;
	/// otherwise the store can stay null.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ulong _sim_id;

	private UiDialogMessage _dialog;

	private LocalizedString _secondary_title;

	private LocalizedString _age_description;

	private LocalizedString _naming_title_text;

	private LocalizedString _aspirations_and_trait_assignment_text;

	private ulong? __pbn__available_trait_slots;

	private ulong[] _current_personality_trait_ids;

	private ulong[] _available_personality_trait_ids;

	private ulong[] _available_aspiration_ids;

	private bool? __pbn__is_female;

	private ulong? __pbn__current_aspiration_id;

	private ulong? __pbn__current_aspiration_trait_id;

	private ulong? __pbn__replace_trait_id;

	private ulong? __pbn__reward_trait_id;

	private ulong[] _current_skill_ids;

	private uint[] _previous_skill_levels;

	private ulong[] _previous_skill_ids;

	private ulong[] _unlocked_trait_ids;

	private LocalizedString _age_up_reward_trait_text;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// The id is required and non-nullable, so it is written even when it is 0. Setting 0 on a
	/// fresh instance matches the default and raises no notification.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return _sim_id;
		}
		set
		{
			if (_sim_id != value)
			{
				_sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public UiDialogMessage dialog
	{
		get
		{
			return _dialog;
		}
		set
		{
			// object.Equals is true when both sides are null and false when only one is, so it
			// never calls Equals on a null dialog.
			if (!object.Equals(_dialog, value))
			{
				_dialog = value;
				OnPropertyChanged("dialog");
			}
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public LocalizedString secondary_title
	{
		get
		{
			return _secondary_title;
		}
		set
		{
			if (!object.Equals(_secondary_title, value))
			{
				_secondary_title = value;
				OnPropertyChanged("secondary_title");
			}
		}
	}

	[ProtoMember(4, IsRequired = true)]
	public LocalizedString age_description
	{
		get
		{
			return _age_description;
		}
		set
		{
			if (!object.Equals(_age_description, value))
			{
				_age_description = value;
				OnPropertyChanged("age_description");
			}
		}
	}

	[ProtoMember(5)]
	public LocalizedString naming_title_text
	{
		get
		{
			return _naming_title_text;
		}
		set
		{
			if (!object.Equals(_naming_title_text, value))
			{
				_naming_title_text = value;
				OnPropertyChanged("naming_title_text");
			}
		}
	}

	[ProtoMember(6)]
	public LocalizedString aspirations_and_trait_assignment_text
	{
		get
		{
			return _aspirations_and_trait_assignment_text;
		}
		set
		{
			if (!object.Equals(_aspirations_and_trait_assignment_text, value))
			{
				_aspirations_and_trait_assignment_text = value;
				OnPropertyChanged("aspirations_and_trait_assignment_text");
			}
		}
	}

	/// <summary>
	/// The getter returns 0 both when the field is unset and when 0 was set. Only
	/// ShouldSerializeavailable_trait_slots tells the two apart.
	/// </summary>
	[ProtoMember(7)]
	public ulong available_trait_slots
	{
		get
		{
			return __pbn__available_trait_slots.GetValueOrDefault();
		}
		set
		{
			if (__pbn__available_trait_slots != value)
			{
				__pbn__available_trait_slots = value;
				OnPropertyChanged("available_trait_slots");
			}
		}
	}

	public bool ShouldSerializeavailable_trait_slots()
	{
		return __pbn__available_trait_slots.HasValue;
	}

	/// <summary>
	/// Puts the field back to unset without calling OnPropertyChanged, so listeners are not told
	/// that the getter now reads 0.
	/// </summary>
	public void Resetavailable_trait_slots()
	{
		__pbn__available_trait_slots = null;
	}

	/// <summary>
	/// The array starts null, so readers must handle a missing array. object.Equals compares array
	/// references, so assigning a copy with equal contents still notifies, while editing elements
	/// in place never does.
	/// </summary>
	[ProtoMember(8)]
	public ulong[] current_personality_trait_ids
	{
		get
		{
			return _current_personality_trait_ids;
		}
		set
		{
			if (!object.Equals(_current_personality_trait_ids, value))
			{
				_current_personality_trait_ids = value;
				OnPropertyChanged("current_personality_trait_ids");
			}
		}
	}

	[ProtoMember(9)]
	public ulong[] available_personality_trait_ids
	{
		get
		{
			return _available_personality_trait_ids;
		}
		set
		{
			if (!object.Equals(_available_personality_trait_ids, value))
			{
				_available_personality_trait_ids = value;
				OnPropertyChanged("available_personality_trait_ids");
			}
		}
	}

	[ProtoMember(10)]
	public ulong[] available_aspiration_ids
	{
		get
		{
			return _available_aspiration_ids;
		}
		set
		{
			if (!object.Equals(_available_aspiration_ids, value))
			{
				_available_aspiration_ids = value;
				OnPropertyChanged("available_aspiration_ids");
			}
		}
	}

	/// <summary>
	/// An unset flag reads false, the same as an explicit false; ShouldSerializeis_female is the
	/// only way to tell which.
	/// </summary>
	[ProtoMember(11)]
	public bool is_female
	{
		get
		{
			return __pbn__is_female.GetValueOrDefault();
		}
		set
		{
			if (__pbn__is_female != value)
			{
				__pbn__is_female = value;
				OnPropertyChanged("is_female");
			}
		}
	}

	public bool ShouldSerializeis_female()
	{
		return __pbn__is_female.HasValue;
	}

	public void Resetis_female()
	{
		__pbn__is_female = null;
	}

	[ProtoMember(12)]
	public ulong current_aspiration_id
	{
		get
		{
			return __pbn__current_aspiration_id.GetValueOrDefault();
		}
		// Setting 0 while unset marks the field as set, so it is written.
		set
		{
			if (__pbn__current_aspiration_id != value)
			{
				__pbn__current_aspiration_id = value;
				OnPropertyChanged("current_aspiration_id");
			}
		}
	}

	public bool ShouldSerializecurrent_aspiration_id()
	{
		return __pbn__current_aspiration_id.HasValue;
	}

	public void Resetcurrent_aspiration_id()
	{
		__pbn__current_aspiration_id = null;
	}

	/// <summary>
	/// Presence is tracked separately from current_aspiration_id, so either one can be sent without
	/// the other.
	/// </summary>
	[ProtoMember(13)]
	public ulong current_aspiration_trait_id
	{
		get
		{
			return __pbn__current_aspiration_trait_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__current_aspiration_trait_id != value)
			{
				__pbn__current_aspiration_trait_id = value;
				OnPropertyChanged("current_aspiration_trait_id");
			}
		}
	}

	public bool ShouldSerializecurrent_aspiration_trait_id()
	{
		return __pbn__current_aspiration_trait_id.HasValue;
	}

	public void Resetcurrent_aspiration_trait_id()
	{
		__pbn__current_aspiration_trait_id = null;
	}

	/// <summary>
	/// A 0 from the getter may mean the field is unset, so check ShouldSerializereplace_trait_id
	/// before treating it as a real id.
	/// </summary>
	[ProtoMember(14)]
	public ulong replace_trait_id
	{
		get
		{
			return __pbn__replace_trait_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__replace_trait_id != value)
			{
				__pbn__replace_trait_id = value;
				OnPropertyChanged("replace_trait_id");
			}
		}
	}

	public bool ShouldSerializereplace_trait_id()
	{
		return __pbn__replace_trait_id.HasValue;
	}

	public void Resetreplace_trait_id()
	{
		__pbn__replace_trait_id = null;
	}

	[ProtoMember(15)]
	public ulong reward_trait_id
	{
		get
		{
			return __pbn__reward_trait_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__reward_trait_id != value)
			{
				__pbn__reward_trait_id = value;
				OnPropertyChanged("reward_trait_id");
			}
		}
	}

	public bool ShouldSerializereward_trait_id()
	{
		return __pbn__reward_trait_id.HasValue;
	}

	public void Resetreward_trait_id()
	{
		__pbn__reward_trait_id = null;
	}

	/// <summary>
	/// Skill ids are 64-bit values here, while previous_skill_levels holds 32-bit entries.
	/// </summary>
	[ProtoMember(16)]
	public ulong[] current_skill_ids
	{
		get
		{
			return _current_skill_ids;
		}
		set
		{
			if (!object.Equals(_current_skill_ids, value))
			{
				_current_skill_ids = value;
				OnPropertyChanged("current_skill_ids");
			}
		}
	}

	/// <summary>
	/// Nothing in the class checks that this array has as many entries as previous_skill_ids, so
	/// any pairing by index is left to the code that fills them.
	/// </summary>
	[ProtoMember(17)]
	public uint[] previous_skill_levels
	{
		get
		{
			return _previous_skill_levels;
		}
		set
		{
			if (!object.Equals(_previous_skill_levels, value))
			{
				_previous_skill_levels = value;
				OnPropertyChanged("previous_skill_levels");
			}
		}
	}

	[ProtoMember(18)]
	public ulong[] previous_skill_ids
	{
		get
		{
			return _previous_skill_ids;
		}
		set
		{
			if (!object.Equals(_previous_skill_ids, value))
			{
				_previous_skill_ids = value;
				OnPropertyChanged("previous_skill_ids");
			}
		}
	}

	/// <summary>
	/// Like the other id arrays, it stays null until it is assigned directly or by deserialization,
	/// and it notifies only when given a new reference.
	/// </summary>
	[ProtoMember(19)]
	public ulong[] unlocked_trait_ids
	{
		get
		{
			return _unlocked_trait_ids;
		}
		set
		{
			if (!object.Equals(_unlocked_trait_ids, value))
			{
				_unlocked_trait_ids = value;
				OnPropertyChanged("unlocked_trait_ids");
			}
		}
	}

	/// <summary>
	/// The text is optional, unlike secondary_title and age_description, so it may be null after
	/// deserialization.
	/// </summary>
	[ProtoMember(20)]
	public LocalizedString age_up_reward_trait_text
	{
		get
		{
			return _age_up_reward_trait_text;
		}
		set
		{
			if (!object.Equals(_age_up_reward_trait_text, value))
			{
				_age_up_reward_trait_text = value;
				OnPropertyChanged("age_up_reward_trait_text");
			}
		}
	}
}

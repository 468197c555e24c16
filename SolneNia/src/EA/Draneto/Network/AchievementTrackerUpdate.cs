/*
 * Defines a protobuf-net message with an account id, two repeated id arrays for completed
 * achievements and objectives, and two optional flags. The scalar fields sit in nullable backing
 * fields paired with ShouldSerialize and Reset methods, so each is written only after an
 * assignment and can be returned to unset. Setters call the base class's OnPropertyChanged only
 * when the stored value changes.
 */
namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class AchievementTrackerUpdate : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private ulong? __pbn__account_id;

	private ulong[] __pbn__achievements_completed;

	private ulong[] __pbn__objectives_completed;

	private bool? __pbn__init_message;

	private bool? __pbn__cheats_used;

	[ProtoBuf.ProtoMember(1)]
	public ulong account_id
	{
		get
		{
			return __pbn__account_id.GetValueOrDefault();
		}
		set
		{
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

	public void Resetaccount_id()
	{
		__pbn__account_id = null;
	}

	[ProtoBuf.ProtoMember(2)]
	public ulong[] achievements_completed
	{
		get
		{
			return __pbn__achievements_completed;
		}
		set
		{
			// Reference comparison: editing the same array in place and assigning it again raises
			// no change event, while a new array with equal contents does.
			if (!object.Equals(__pbn__achievements_completed, value))
			{
				__pbn__achievements_completed = value;
				OnPropertyChanged("achievements_completed");
			}
		}
	}

	[ProtoBuf.ProtoMember(3)]
	public ulong[] objectives_completed
	{
		get
		{
			return __pbn__objectives_completed;
		}
		set
		{
			if (!object.Equals(__pbn__objectives_completed, value))
			{
				__pbn__objectives_completed = value;
				OnPropertyChanged("objectives_completed");
			}
		}
	}

	[ProtoBuf.ProtoMember(4)]
	public bool init_message
	{
		get
		{
			return __pbn__init_message.GetValueOrDefault();
		}
		set
		{
			// Assigning false while unset stores it, so the flag is written.
			if (__pbn__init_message != value)
			{
				__pbn__init_message = value;
				OnPropertyChanged("init_message");
			}
		}
	}

	/// <summary>
	/// While this returns false, protobuf-net leaves field 4 out and the getter reports false.
	/// </summary>
	public bool ShouldSerializeinit_message()
	{
		return __pbn__init_message.HasValue;
	}

	public void Resetinit_message()
	{
		__pbn__init_message = null;
	}

	[ProtoBuf.ProtoMember(5)]
	public bool cheats_used
	{
		get
		{
			return __pbn__cheats_used.GetValueOrDefault();
		}
		set
		{
			// Like init_message, assigning false to an unset flag stores it, so cheats_used is
			// then written as false.
			if (__pbn__cheats_used != value)
			{
				__pbn__cheats_used = value;
				OnPropertyChanged("cheats_used");
			}
		}
	}

	public bool ShouldSerializecheats_used()
	{
		return __pbn__cheats_used.HasValue;
	}

	/// <summary>
	/// Does not raise OnPropertyChanged, unlike the setter.
	/// </summary>
	public void Resetcheats_used()
	{
		__pbn__cheats_used = null;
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

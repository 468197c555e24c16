using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// Result of a save. return_status is always written; the other fields are written only when
/// present.
/// </summary>
[ProtoContract]
public class GameSaveComplete : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private uint _return_status;

	private float? __pbn__save_cooldown;

	private LocalizedString _failure_reason;

	private uint? __pbn__slot_id;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public uint return_status
	{
		get
		{
			return _return_status;
		}
		set
		{
			GameSaveComplete gameSaveComplete = this;
			if (_return_status != value)
			{
				_return_status = value;
				gameSaveComplete.OnPropertyChanged("return_status");
			}
		}
	}

	[ProtoMember(2)]
	public float save_cooldown
	{
		get
		{
			return __pbn__save_cooldown.GetValueOrDefault();
		}
		set
		{
			GameSaveComplete gameSaveComplete = this;
			// Float comparison: 0f and -0f count as equal, so assigning one over the other is
			// ignored. NaN never equals itself, so assigning NaN always stores it and notifies,
			// even when repeated.
			if (__pbn__save_cooldown != value)
			{
				__pbn__save_cooldown = value;
				gameSaveComplete.OnPropertyChanged("save_cooldown");
			}
		}
	}

	public bool ShouldSerializesave_cooldown()
	{
		return __pbn__save_cooldown.HasValue;
	}

	public void Resetsave_cooldown()
	{
		__pbn__save_cooldown = null;
	}

	[ProtoMember(3)]
	public LocalizedString failure_reason
	{
		get
		{
			return _failure_reason;
		}
		set
		{
			GameSaveComplete gameSaveComplete = this;
			if (!object.Equals(_failure_reason, value))
			{
				_failure_reason = value;
				gameSaveComplete.OnPropertyChanged("failure_reason");
			}
		}
	}

	/// <summary>
	/// Slot 0 reads the same as an absent slot. Use ShouldSerializeslot_id to tell slot 0 from
	/// absent.
	/// </summary>
	[ProtoMember(4)]
	public uint slot_id
	{
		get
		{
			return __pbn__slot_id.GetValueOrDefault();
		}
		set
		{
			GameSaveComplete gameSaveComplete = this;
			if (__pbn__slot_id != value)
			{
				__pbn__slot_id = value;
				gameSaveComplete.OnPropertyChanged("slot_id");
			}
		}
	}

	public bool ShouldSerializeslot_id()
	{
		return __pbn__slot_id.HasValue;
	}

	public void Resetslot_id()
	{
		__pbn__slot_id = null;
	}
}

/*
 * Defines a protobuf-net message describing a rotation control: a control id and joint hash, a
 * duration, a target id and target joint hash, a rotation, and an extra angle around the facing
 * direction. Six of the seven members sit in nullable backing fields with ShouldSerialize and
 * Reset methods, so each is written only after an assignment and can be cleared back to unset;
 * rotation has no such pair. Setters call OnPropertyChanged only when the stored value changes.
 */
namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class ProceduralControlRotation : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private uint? __pbn__control_id;

	private uint? __pbn__joint_hash;

	/// <summary>
	/// float? compared with != is lifted: null against 0f is unequal, so assigning 0 stores it; and
	/// since NaN never equals itself, assigning NaN always raises the event.
	/// </summary>
	private float? __pbn__duration;

	private ulong? __pbn__target_id;

	private uint? __pbn__target_joint_hash;

	private Quaternion __pbn__rotation;

	private float? __pbn__rotation_around_facing;

	[ProtoBuf.ProtoMember(1)]
	public uint control_id
	{
		get
		{
			return __pbn__control_id.GetValueOrDefault();
		}
		set
		{
			// Compares the backing field, so assigning 0 to an unset field stores it and
			// ShouldSerializecontrol_id returns true.
			if (__pbn__control_id != value)
			{
				__pbn__control_id = value;
				OnPropertyChanged("control_id");
			}
		}
	}

	public bool ShouldSerializecontrol_id()
	{
		return __pbn__control_id.HasValue;
	}

	public void Resetcontrol_id()
	{
		__pbn__control_id = null;
	}

	[ProtoBuf.ProtoMember(2)]
	public uint joint_hash
	{
		get
		{
			return __pbn__joint_hash.GetValueOrDefault();
		}
		set
		{
			if (__pbn__joint_hash != value)
			{
				__pbn__joint_hash = value;
				OnPropertyChanged("joint_hash");
			}
		}
	}

	public bool ShouldSerializejoint_hash()
	{
		return __pbn__joint_hash.HasValue;
	}

	public void Resetjoint_hash()
	{
		__pbn__joint_hash = null;
	}

	/// <summary>
	/// DefaultValue(0f) matches what the getter returns while unset; ShouldSerializeduration
	/// reports whether a value was assigned.
	/// </summary>
	[ProtoBuf.ProtoMember(3)]
	[System.ComponentModel.DefaultValue(0f)]
	public float duration
	{
		get
		{
			return __pbn__duration.GetValueOrDefault();
		}
		set
		{
			if (__pbn__duration != value)
			{
				__pbn__duration = value;
				OnPropertyChanged("duration");
			}
		}
	}

	public bool ShouldSerializeduration()
	{
		return __pbn__duration.HasValue;
	}

	public void Resetduration()
	{
		__pbn__duration = null;
	}

	[ProtoBuf.ProtoMember(4)]
	public ulong target_id
	{
		get
		{
			return __pbn__target_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__target_id != value)
			{
				__pbn__target_id = value;
				OnPropertyChanged("target_id");
			}
		}
	}

	public bool ShouldSerializetarget_id()
	{
		return __pbn__target_id.HasValue;
	}

	/// <summary>
	/// Clears only target_id; target_joint_hash keeps its state and has its own Reset.
	/// </summary>
	public void Resettarget_id()
	{
		__pbn__target_id = null;
	}

	[ProtoBuf.ProtoMember(5)]
	public uint target_joint_hash
	{
		get
		{
			return __pbn__target_joint_hash.GetValueOrDefault();
		}
		set
		{
			if (__pbn__target_joint_hash != value)
			{
				__pbn__target_joint_hash = value;
				OnPropertyChanged("target_joint_hash");
			}
		}
	}

	public bool ShouldSerializetarget_joint_hash()
	{
		return __pbn__target_joint_hash.HasValue;
	}

	public void Resettarget_joint_hash()
	{
		__pbn__target_joint_hash = null;
	}

	[ProtoBuf.ProtoMember(6)]
	public Quaternion rotation
	{
		get
		{
			return __pbn__rotation;
		}
		set
		{
			// object.Equals calls the stored value's Equals when neither side is null, so
			// Quaternion's own equality decides what counts as a change.
			if (!object.Equals(__pbn__rotation, value))
			{
				__pbn__rotation = value;
				OnPropertyChanged("rotation");
			}
		}
	}

	[ProtoBuf.ProtoMember(7)]
	[System.ComponentModel.DefaultValue(0f)]
	public float rotation_around_facing
	{
		get
		{
			return __pbn__rotation_around_facing.GetValueOrDefault();
		}
		set
		{
			if (__pbn__rotation_around_facing != value)
			{
				__pbn__rotation_around_facing = value;
				OnPropertyChanged("rotation_around_facing");
			}
		}
	}

	public bool ShouldSerializerotation_around_facing()
	{
		return __pbn__rotation_around_facing.HasValue;
	}

	/// <summary>
	/// Unlike the setter, this raises no OnPropertyChanged.
	/// </summary>
	public void Resetrotation_around_facing()
	{
		__pbn__rotation_around_facing = null;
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

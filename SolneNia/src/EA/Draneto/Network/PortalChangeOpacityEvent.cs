/*
 * Defines a protobuf message with an object id, an opacity and a duration. Each value is kept in a
 * nullable field so that "never set" stays distinct from zero. Each setter stores the value and
 * calls OnPropertyChanged with the property name only when the value differs. The ShouldSerialize
 * methods let protobuf-net write a field only once it has been set. The Reset methods clear a
 * field back to unset.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class PortalChangeOpacityEvent : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;
	private ulong? __pbn__object_id;
	private float? __pbn__opacity;
	private float? __pbn__duration;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Field 1 is encoded as a fixed 8-byte value rather than as a varint.
	/// </summary>
	[ProtoMember(1,DataFormat=DataFormat.FixedSize)]
	public ulong object_id
    {
		get
        {
			return this.__pbn__object_id.GetValueOrDefault();
		}
		set
        {
			var source = this;
			// The getter yields 0 when unset, but assigning 0 to an unset field stores it, so it is
			// written.
			if (this.__pbn__object_id == value)
            {
				return;
			}
			this.__pbn__object_id = new ulong?(value);
			source.OnPropertyChanged("object_id");
		}
	}

	public bool ShouldSerializeobject_id()
    {
		return this.__pbn__object_id != null;
	}

	public void Resetobject_id()
    {
		// Clearing raises no OnPropertyChanged, unlike the setter.
		this.__pbn__object_id = default(ulong?);
		return;
	}


	[ProtoMember(2)]
	public float opacity
    {
		get
        {
			return (float)(this.__pbn__opacity ?? 0f);
		}
		set
        {
			var source = this;
			// A null backing field never compares equal, so the first assignment of 0f still
			// stores and notifies. NaN never equals itself, so assigning NaN notifies every time.
			if (this.__pbn__opacity == value)
            {
				return;
			}
			this.__pbn__opacity = new float?(value);
			source.OnPropertyChanged("opacity");
		}
	}

	public bool ShouldSerializeopacity()
    {
		return this.__pbn__opacity != null;
	}

	public void Resetopacity()
    {
		this.__pbn__opacity = default(float?);
		return;
	}


	[ProtoMember(3)]
	public float duration
    {
		get
        {
			return this.__pbn__duration.GetValueOrDefault();
		}
		set
        {
			var source = this;
			if (this.__pbn__duration == value)
            {
				return;
			}
			this.__pbn__duration = new float?(value);
			source.OnPropertyChanged("duration");
		}
	}

	public bool ShouldSerializeduration()
    {
		return this.__pbn__duration != null;
	}

	public void Resetduration()
    {
		this.__pbn__duration = default(float?);
		return;
	}
}

/*
 * Defines a protobuf-net message holding a notification type and a localized string, plus three
 * optional ids. The optional ids sit in nullable fields paired with ShouldSerialize and Reset
 * methods, and every setter calls OnPropertyChanged only when the stored value changes.
 */
namespace EA.Draneto.Network;

/// <summary>
/// type and localized_string are required; account_id, sim_id and event_uid are omitted until a
/// value is assigned.
/// </summary>
[ProtoBuf.ProtoContract]
public class SocialNotification : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	/// <summary>
	/// Until assigned, this holds the enum's zero value, which protobuf-net still writes because
	/// the field is required.
	/// </summary>
	private SocialNotificationType __pbn__type;

	private LocalizedString __pbn__localized_string;

	private ulong? __pbn__account_id;

	private ulong? __pbn__sim_id;

	private uint? __pbn__event_uid;

	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public SocialNotificationType type
	{
		get
		{
			return __pbn__type;
		}
		set
		{
			if (__pbn__type != value)
			{
				__pbn__type = value;
				OnPropertyChanged("type");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public LocalizedString localized_string
	{
		get
		{
			return __pbn__localized_string;
		}
		set
		{
			// Uses object.Equals, so LocalizedString's own Equals decides what counts as a change;
			// null against null is no change.
			if (!object.Equals(__pbn__localized_string, value))
			{
				__pbn__localized_string = value;
				OnPropertyChanged("localized_string");
			}
		}
	}

	[ProtoBuf.ProtoMember(3)]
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

	/// <summary>
	/// Clears without raising OnPropertyChanged.
	/// </summary>
	public void Resetaccount_id()
	{
		__pbn__account_id = null;
	}

	[ProtoBuf.ProtoMember(4)]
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

	/// <summary>
	/// Field number 6, with 5 not used by any member here; incoming data tagged 5 goes to the
	/// extension store and is written back out.
	/// </summary>
	[ProtoBuf.ProtoMember(6)]
	public uint event_uid
	{
		get
		{
			return __pbn__event_uid.GetValueOrDefault();
		}
		set
		{
			if (__pbn__event_uid != value)
			{
				__pbn__event_uid = value;
				OnPropertyChanged("event_uid");
			}
		}
	}

	public bool ShouldSerializeevent_uid()
	{
		return __pbn__event_uid.HasValue;
	}

	public void Resetevent_uid()
	{
		__pbn__event_uid = null;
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

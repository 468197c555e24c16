/*
 * Defines a protobuf-net message pairing a lot id with a zone instance id; both are required, so
 * protobuf-net writes them even when they hold 0.
 */
namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class ConnectedNeighborhoodLot : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	/// <summary>
	/// Holds wire fields this class does not declare, so they are written back out.
	/// </summary>
	private ProtoBuf.IExtension __pbn__extensionData;

	private uint __pbn__lotId;

	private ulong __pbn__zoneInstanceId;

	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public uint lotId
	{
		get
		{
			return __pbn__lotId;
		}
		set
		{
			// Assigning the current value does nothing and raises no event.
			if (__pbn__lotId != value)
			{
				__pbn__lotId = value;
				OnPropertyChanged("lotId");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public ulong zoneInstanceId
	{
		get
		{
			return __pbn__zoneInstanceId;
		}
		set
		{
			if (__pbn__zoneInstanceId != value)
			{
				__pbn__zoneInstanceId = value;
				OnPropertyChanged("zoneInstanceId");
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

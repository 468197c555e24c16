/*
 * Defines a protobuf-net message pairing a lot id with a version number; both are required and
 * written even when 0, and ZoneConnectedData holds a list of these.
 */
namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class ZoneConnectedLotVersionData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private uint __pbn__lotID;

	private ulong __pbn__version;

	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public uint lotID
	{
		get
		{
			return __pbn__lotID;
		}
		set
		{
			if (__pbn__lotID != value)
			{
				__pbn__lotID = value;
				OnPropertyChanged("lotID");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public ulong version
	{
		get
		{
			return __pbn__version;
		}
		set
		{
			// Assigning the current value leaves the field alone and raises no OnPropertyChanged.
			if (__pbn__version != value)
			{
				__pbn__version = value;
				OnPropertyChanged("version");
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

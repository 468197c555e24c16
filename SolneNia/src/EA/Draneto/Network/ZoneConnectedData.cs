/*
 * Defines a protobuf-net message with a required instance info and active lot id, plus two
 * repeated lists built from the ZoneConnectedLotVersionData and ConnectedNeighborhoodLot messages.
 */
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class ZoneConnectedData : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private GameInstanceInfoPB __pbn__instance_info;

	private uint __pbn__active_lot_id;

	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public GameInstanceInfoPB instance_info
	{
		get
		{
			return __pbn__instance_info;
		}
		set
		{
			if (!object.Equals(__pbn__instance_info, value))
			{
				__pbn__instance_info = value;
				OnPropertyChanged("instance_info");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public uint active_lot_id
	{
		get
		{
			return __pbn__active_lot_id;
		}
		set
		{
			if (__pbn__active_lot_id != value)
			{
				__pbn__active_lot_id = value;
				OnPropertyChanged("active_lot_id");
			}
		}
	}

	/// <summary>
	/// Get-only and created empty, so callers add to or clear the list instead of replacing it;
	/// protobuf-net fills it by adding items, and an empty list writes nothing for field 3.
	/// </summary>
	[ProtoBuf.ProtoMember(3)]
	public List<ZoneConnectedLotVersionData> lot_versions { get; } = new List<ZoneConnectedLotVersionData>();

	[ProtoBuf.ProtoMember(4)]
	public List<ConnectedNeighborhoodLot> neighborhood_lots { get; } = new List<ConnectedNeighborhoodLot>();

	private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return GetExtensionObject(createIfMissing);
	}
}

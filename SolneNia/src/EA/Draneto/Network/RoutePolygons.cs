/*
 * Defines a protobuf message wrapping a repeated field of RoutePolygon entries. The list exists
 * from construction and has no setter, so it is filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class RoutePolygons : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public List<RoutePolygon> polygons { get; } = new List<RoutePolygon>();

}

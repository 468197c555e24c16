/*
 * Wraps a repeated protobuf field of PlayerCustomColorList entries. The list is created once and
 * the property has no setter, so callers and the deserializer fill it in place, and adding or
 * removing entries raises no OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PlayerCustomColors : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	[ProtoMember(1)]
	public List<PlayerCustomColorList> color_mapping { get; } = new List<PlayerCustomColorList>();

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

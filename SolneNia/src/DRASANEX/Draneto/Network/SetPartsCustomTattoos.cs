/*
 * Wraps a repeated list of SimPartCustomTattooData as field 1. The get-only list is created with
 * the object, so it is never null, and protobuf-net appends deserialized entries into it.
 */
using DRASANEX.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SetPartsCustomTattoos : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<SimPartCustomTattooData> parts_custom_tattoos { get; } = new List<SimPartCustomTattooData>();
	}
}

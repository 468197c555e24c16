using System.Buffers;
using SolneNia.Shared;
using System.Collections.Generic;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/*
	uuid 	uint8[] 	List of asset uuids described as uint8_t arrays.
	*/
	[ProtoContract]
	public class ExchangeGetUpdatedStats : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Keeps undeclared fields so that reading a message and writing it back preserves them.
		/// </summary>
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Never null. Adding items raises no change notification.
		/// </summary>
		[ProtoMember(1)] public List<byte[]> uuids { get; } = new();
	}
}

/*
 * Protobuf message that lists selectable sims as field 1, with undeclared fields kept for
 * re-serialization.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class UpdateSelectableSims : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The list starts empty rather than null.
		/// </summary>
		[ProtoMember(1)]
		public List<SimPB> sims { get; } = new();
	}
}

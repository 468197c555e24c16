using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network {
	///<summary>The message class 'SituationLocations' is a part of the network layer. It originates from the Sims 4.</summary>
	[ProtoContract()]
	public class SituationLocations : BRADATOProtoBuf, IExtensible {
		/// <summary>
		/// Keeps unknown fields for round-tripping.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Getter only and created up front, so the list is never null; deserialization adds items
		/// to it in place.
		/// </summary>
		[ProtoMember(1)]
		public List<LotInfoItem> situation_locations { get; } = new List<LotInfoItem>();
	}
}

/*
 * Carries a protobuf-net message with a repeated list of business rules and an optional signed
 * rating offset. The offset's presence is kept in a nullable field, and
 * ShouldSerializeplex_rating_offset reports it.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class VenueBusinessData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;

		private int? __pbn__plex_rating_offset;

		[ProtoMember(1)]
		public List<EA.Draneto.Network.BusinessRule> business_rules { get; } = new List<EA.Draneto.Network.BusinessRule>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(2)]
		public int plex_rating_offset
		{
			get
			{
				return __pbn__plex_rating_offset.GetValueOrDefault();
			}
			set
			{
				if (__pbn__plex_rating_offset != value)
				{
					__pbn__plex_rating_offset = value;
					OnPropertyChanged("plex_rating_offset");
				}
			}
		}

		public bool ShouldSerializeplex_rating_offset()
		{
			return __pbn__plex_rating_offset.HasValue;
		}

		public void Resetplex_rating_offset()
		{
			// Unsets the offset without notifying. Afterwards the getter returns 0.
			__pbn__plex_rating_offset = null;
		}
	}
}

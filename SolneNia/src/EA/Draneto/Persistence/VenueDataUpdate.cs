/*
 * Pairs a zone id with a VenueData payload as a protobuf-net message. Each setter raises
 * OnPropertyChanged only when the value changes. zone_id keeps its presence in a nullable field,
 * so an unset id is left out of the output.
 */
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class VenueDataUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;

		private ulong? __pbn__zone_id;

		private VenueData __pbn__venue_data;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes the id as 8 fixed bytes instead of a varint. Readers of field 1 must
		/// use the same format.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id.GetValueOrDefault();
			}
			set
			{
				if (__pbn__zone_id != value)
				{
					__pbn__zone_id = value;
					OnPropertyChanged("zone_id");
				}
			}
		}

		public bool ShouldSerializezone_id()
		{
			return __pbn__zone_id.HasValue;
		}

		public void Resetzone_id()
		{
			__pbn__zone_id = null;
		}

		[ProtoMember(2)]
		public VenueData venue_data
		{
			get
			{
				return __pbn__venue_data;
			}
			set
			{
				// object.Equals treats null and null as equal, so clearing an already empty
				// payload does not notify.
				if (!object.Equals(__pbn__venue_data, value))
				{
					__pbn__venue_data = value;
					OnPropertyChanged("venue_data");
				}
			}
		}
	}
}

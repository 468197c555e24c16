/*
 * Protocol Buffers message pairing a sim id (field 1) with a trope id (field 2), and each setter
 * raises a change notification named after its wire field only when the value differs.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class RelationshipTrope : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return this.simId;
			}
			set
			{
				// Equal values are skipped, so setting the same id again raises no notification.
				if (this.simId != value)
				{
					this.simId = value;
					this.OnPropertyChanged("sim_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public ulong trope_id
		{
			get
			{
				return this.tropeId;
			}
			set
			{
				if (this.tropeId != value)
				{
					this.tropeId = value;
					this.OnPropertyChanged("trope_id");
				}
			}
		}

		/// <summary>
		/// protobuf-net keeps unknown fields here, and creates the store only when createIfMissing
		/// is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		private IExtension __pbn__extensionData;

		private ulong simId;

		private ulong tropeId;
	}
}

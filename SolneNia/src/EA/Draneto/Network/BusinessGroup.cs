/*
 * Defines two protobuf-net messages: one carries a zone id, a net profit and a sim id, and the
 * other carries only a sim id. Each field has a nullable backing field, so a field that was never
 * set can be told apart from one set to zero. When protobuf-net writes a message, it calls the
 * ShouldSerialize methods, so only fields that were assigned are sent. The Reset methods return a
 * field to the unset state. Setters call OnPropertyChanged only when the stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class BusinessProfitUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds any fields protobuf-net reads that match no member; GetExtensionObject creates it
		/// lazily when createIfMissing is true.
		/// </summary>
		private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

		/// <summary>
		/// FixedSize encodes the id as fixed64, which is always eight bytes whatever its size.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
		{
			get
			{
				return this.__pbn__zone_id.GetValueOrDefault();
			}
			set
			{
				var self = this;
				// The setter compares the backing field, so while the field is unset, assigning 0
				// stores it and it is serialized.
				if (!(this.__pbn__zone_id == value))
				{
					this.__pbn__zone_id = value;
					self.OnPropertyChanged("zone_id");
					return;
				}
			}
		}

		public bool ShouldSerializezone_id()
		{
			return this.__pbn__zone_id != null;
		}

		public void Resetzone_id()
		{
			// Setting null leaves the field out of the output and makes the getter return 0; no
			// change notification is raised.
			this.__pbn__zone_id = null;
		}

		/// <summary>
		/// Uses the default varint encoding, so a negative profit such as -5 is sign-extended and
		/// takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public int net_profit
		{
			get
			{
				return this.__pbn__net_profit.GetValueOrDefault();
			}
			set
			{
				var self = this;
				if (!(this.__pbn__net_profit == value))
				{
					this.__pbn__net_profit = value;
					self.OnPropertyChanged("net_profit");
					return;
				}
			}
		}

		public bool ShouldSerializenet_profit()
		{
			return this.__pbn__net_profit != null;
		}

		public void Resetnet_profit()
		{
			this.__pbn__net_profit = null;
		}

		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			get
			{
				return this.__pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				var self = this;
				if (!(this.__pbn__sim_id == value))
				{
					this.__pbn__sim_id = value;
					self.OnPropertyChanged("sim_id");
					return;
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return this.__pbn__sim_id != null;
		}

		public void Resetsim_id()
		{
			this.__pbn__sim_id = null;
		}

		/// <summary>
		/// Null means unset; the getter turns it into the type's default value.
		/// </summary>
		private ulong? __pbn__zone_id;

		private int? __pbn__net_profit;

		private ulong? __pbn__sim_id;
	}

	[global::ProtoBuf.ProtoContract]
	public class BusinessCustomerUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

		/// <summary>
		/// Encoded as fixed64, the same as the ids in BusinessProfitUpdate.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			get
			{
				return this.__pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				var self = this;
				if (!(this.__pbn__sim_id == value))
				{
					this.__pbn__sim_id = value;
					self.OnPropertyChanged("sim_id");
					return;
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return this.__pbn__sim_id != null;
		}

		public void Resetsim_id()
		{
			this.__pbn__sim_id = null;
		}

		private ulong? __pbn__sim_id;
	}
}

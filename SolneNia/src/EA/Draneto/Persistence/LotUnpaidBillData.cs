/*
 * Defines the protobuf-net contract for an unpaid bill on a lot: the amount, the zone and
 * situation ids it belongs to and the ids of the sims on the lot. The amount and the two ids are
 * optional, each with ShouldSerialize and Reset methods, while the sim id array is stored directly
 * and is left out when null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.Core;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
	[global::ProtoBuf.ProtoContract]
	public class LotUnpaidBillData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Unsigned, so the amount ranges from 0 to 4294967295 and cannot hold a negative balance;
		/// an unset amount reads as 0, which only ShouldSerializemoney_amount tells apart from a
		/// bill of 0.
		/// </summary>
		private uint? __pbn__money_amount;
		[global::ProtoBuf.ProtoMember(1)]
		public uint money_amount
		{
			get { return __pbn__money_amount ?? default(uint); }
			set { if (__pbn__money_amount == value) return; __pbn__money_amount = value; OnPropertyChanged(nameof(money_amount)); }
		}
		public bool ShouldSerializemoney_amount() => __pbn__money_amount != null;
		public void Resetmoney_amount() => __pbn__money_amount = null;


		private ulong? __pbn__zone_id;
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
		{
			get { return __pbn__zone_id ?? default(ulong); }
			set { if (__pbn__zone_id == value) return; __pbn__zone_id = value; OnPropertyChanged(nameof(zone_id)); }
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;


		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong situation_id
		{
			get { return __pbn__situation_id ?? default(ulong); }
			set { if (__pbn__situation_id == value) return; __pbn__situation_id = value; OnPropertyChanged(nameof(situation_id)); }
		}
		public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
		public void Resetsituation_id() => __pbn__situation_id = null;


		private ulong[] _sim_ids_on_lot;
		/// <summary>
		/// Each id is written as eight fixed bytes; the setter notifies only when a different array
		/// reference is assigned, not when elements change in place.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] sim_ids_on_lot
		{
			get => _sim_ids_on_lot;
			set { if (Equals(_sim_ids_on_lot, value)) return; _sim_ids_on_lot = value; OnPropertyChanged(nameof(sim_ids_on_lot)); }
		}

	}
}

/*
 * Protobuf message wrapping a list of Commodity entries, with static helpers that read it from, or
 * attach it as, extension field 21005 of a PersistableData object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableCommodityTracker : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<Commodity> commodities { get; } = new List<Commodity>();

		public static class Extensions
		{
			public static PersistableCommodityTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableCommodityTracker>(obj, 21005);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableCommodityTracker value)
			{
				Extensible.AppendValue(obj, 21005, value);
			}
		}
	}
}

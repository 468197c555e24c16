/*
 * Protobuf message wrapping a list of Statistic entries. The same type is nested in
 * CraftingProcess as field 7 and can also be attached on its own as extension field 21006 of a
 * PersistableData object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableStatisticsTracker : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<Statistic> statistics { get; } = new List<Statistic>();

		public static class Extensions
		{
			public static PersistableStatisticsTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableStatisticsTracker>(obj, 21006);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStatisticsTracker value)
			{
				// Appending again adds a further occurrence under 21006 instead of replacing the
				// first one.
				Extensible.AppendValue(obj, 21006, value);
			}
		}
	}
}

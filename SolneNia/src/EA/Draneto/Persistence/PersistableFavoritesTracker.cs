/*
 * Defines the message stored as extension field 21053 of PersistableData, which holds two repeated
 * lists, and static helpers that read it from or append it to a PersistableData. Both lists are
 * created along with the object and have no setters, so they are never null, and deserialization
 * adds items into the existing lists.
 */
using System.Collections.Generic;
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableFavoritesTracker : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableFavoritesTracker Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableFavoritesTracker>((IExtensible)(object)obj, 21053);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableFavoritesTracker value)
			{
				Extensible.AppendValue<PersistableFavoritesTracker>((IExtensible)(object)obj, 21053, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public List<FavoritesData> favorites { get; } = new();

		[ProtoMember(2)]
		public List<ItemStackFavoritesData> stack_favorites { get; } = new();
	}
}

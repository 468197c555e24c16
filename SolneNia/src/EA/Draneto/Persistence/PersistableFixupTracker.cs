/*
 * Defines the message stored as extension field 21058 of PersistableData, which carries one
 * repeated ulong field. The nested helpers read the message from a PersistableData, returning null
 * for a null argument, or append it to one.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableFixupTracker : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableFixupTracker Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableFixupTracker>((IExtensible)(object)obj, 21058);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableFixupTracker value)
			{
				Extensible.AppendValue<PersistableFixupTracker>((IExtensible)(object)obj, 21058, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		ulong[] __pbn__pending_fixups;
		/// <summary>
		/// Arrays do not override Equals, so this compares references: assigning a new array with
		/// the same contents still replaces the field and calls OnPropertyChanged. A null array has
		/// nothing to write.
		/// </summary>
		[ProtoMember(1)]
		public ulong[] pending_fixups { get => __pbn__pending_fixups; set { if (Equals(__pbn__pending_fixups, value)) return; __pbn__pending_fixups = value; OnPropertyChanged(nameof(pending_fixups)); } }
	}
}

/*
 * Defines the message stored as extension field 21057 of PersistableData, which holds a single
 * repeated LockData list that is never null, and static helpers to read it from or append it to a
 * PersistableData.
 */
using System.Collections.Generic;
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableObjectLockingComponent : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableObjectLockingComponent Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableObjectLockingComponent>((IExtensible)(object)obj, 21057);
			}

			/// <summary>
			/// AppendValue adds another occurrence of field 21057 to the extension data rather than
			/// replacing one that is already there.
			/// </summary>
			public static void Setpersistable_data(PersistableData obj, PersistableObjectLockingComponent value)
			{
				Extensible.AppendValue<PersistableObjectLockingComponent>((IExtensible)(object)obj, 21057, value);
			}
		}

		/// <summary>
		/// protobuf-net creates this store on demand and keeps in it any fields read from the wire
		/// that this class does not declare, so they are written back out on serialization.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public List<LockData> lock_data { get; } = new();
	}
}

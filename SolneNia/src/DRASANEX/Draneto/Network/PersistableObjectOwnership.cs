/*
 * Protobuf message wrapping a list of ObjectPreference entries, with static helpers that get or
 * append it as extension field 21009 of a PersistableData object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableObjectOwnership : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<ObjectPreference> owned_object { get; } = new List<ObjectPreference>();

		public static class Extensions
		{
			public static PersistableObjectOwnership Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableObjectOwnership>(obj, 21009);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectOwnership value)
			{
				Extensible.AppendValue(obj, 21009, value);
			}
		}
	}
}

/*
 * Protobuf message whose only declared field is a list of ObjectPreference entries. Its Extensions
 * class reads or appends it under field 21007 of a PersistableData object's extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableObjectPreferences : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<ObjectPreference> preferences { get; } = new List<ObjectPreference>();

		public static class Extensions
		{
			public static PersistableObjectPreferences Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableObjectPreferences>(obj, 21007);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectPreferences value)
			{
				Extensible.AppendValue(obj, 21007, value);
			}
		}
	}
}

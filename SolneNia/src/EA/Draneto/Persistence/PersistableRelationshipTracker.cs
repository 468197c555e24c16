/*
 * Groups many PersistableRelationship records into one message and attaches it to a
 * PersistableData message as extension field 21003, which differs from the 21004 that a single
 * record uses. The relationships list is created with the instance and is never null, and
 * protobuf-net adds each decoded record to it.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableRelationshipTracker : BRADATOProtoBuf, IExtensible
{
	public static class Extensions
	{
		public static PersistableRelationshipTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			return Extensible.GetValue<PersistableRelationshipTracker>(obj, 21003);
		}

		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableRelationshipTracker value)
		{
			Extensible.AppendValue<PersistableRelationshipTracker>(obj, 21003, value);
		}
	}

	private IExtension __pbn__extensionData;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public List<PersistableRelationship> relationships
	{
		get;
	} = new List<PersistableRelationship>();
}

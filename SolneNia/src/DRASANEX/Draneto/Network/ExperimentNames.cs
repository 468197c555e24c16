/*
 * Wraps a single repeated string field, experiment_names, as field 1. The list is created up
 * front, so it is never null and deserialized entries are appended into it.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class ExperimentNames : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<string> experiment_names { get; } = new List<string>();
	}
}

/*
 * Defines two protobuf-net message wrappers, each carrying one repeated field 1 of records, and
 * keeping unrecognised fields so they survive a read and rewrite.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
	[ProtoContract]
	public class ObjectList : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields this contract does not know; created on demand when createIfMissing is
		/// true.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref __pbn__extensionData, createIfMissing );
		}

		/// <summary>
		/// Get-only and created up front, so deserialization appends decoded items into this list.
		/// </summary>
		[ProtoMember( 1 )]
		public List<ObjectData> objects { get; } = new List<ObjectData>();
	}
	[ProtoContract]
	public class ObjectFallbackDataList : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref __pbn__extensionData, createIfMissing );
		}

		/// <summary>
		/// Same layout as ObjectList, with fallback records instead.
		/// </summary>
		[ProtoMember( 1 )]
		public List<ObjectFallbackData> fallbacks { get; } = new List<ObjectFallbackData>();
	}
}

/*
 * Protobuf message that carries a list of whim goals as field 1 and keeps unrecognised fields in
 * an extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SetCurrentWhims : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and pre-created, so protobuf-net deserialization adds items to this list rather
		/// than assigning a new one.
		/// </summary>
		[ProtoMember(1)]
		public List<WhimGoal> whim_goals { get; } = new();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}

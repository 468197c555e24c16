/*
 * Carries persona strings as repeated field 1 in a get-only list that is never null; unknown
 * fields read in are kept as extension data.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SocialPersonaResponseMsg : BRADATOProtoBuf, IExtensible
	{
		[ProtoMember(1)]
		public List<string> personas { get; } = new List<string>();

		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}

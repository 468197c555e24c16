/*
 * Sends one required string as a protobuf-net message; the setter ignores equal values and
 * otherwise stores the string and calls OnPropertyChanged.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetPackedPronouns: SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private string _packed_pronouns;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = true)]
        public string packed_pronouns
		{
			get => _packed_pronouns;
            set
			{
                // string.Equals compares ordinally and treats two nulls as equal, so assigning
                // null over null does nothing.
                if (string.Equals(_packed_pronouns, value)) return;
                _packed_pronouns = value;
                OnPropertyChanged();
            }
		}
	}
}

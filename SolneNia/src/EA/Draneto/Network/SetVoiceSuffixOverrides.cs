/*
 * Carries a repeated list of suffix override pairs as a protobuf-net message. Each pair is a
 * nested message holding two required unsigned values. The outer type exposes only the list, which
 * callers fill with Add before serializing.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetVoiceSuffixOverrides : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoContract()]
		public class SuffixOverride: SolneNia.Shared.BRADATOProtoBuf, IExtensible
		{
			private IExtension __pbn__extensionData;
			private uint _suffix_type;
			private uint _suffix_override;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[ProtoMember(1, IsRequired = true)]
            public uint suffix_type
			{
				get => _suffix_type;
                set
				{
                    if (_suffix_type == value) return;
                    _suffix_type = value;
                    OnPropertyChanged();
                }
			}

			/// <summary>
			/// Both fields are required, so protobuf-net writes each pair's two values even when
			/// they are 0.
			/// </summary>
			[ProtoMember(2, IsRequired = true)]
            public uint suffix_override
			{
				get => _suffix_override;
                set
				{
                    if (_suffix_override == value) return;
                    _suffix_override = value;
                    OnPropertyChanged();
                }
			}
		}

		/// <summary>
		/// The list is created once and has no setter, so it is never null; protobuf-net appends
		/// decoded entries to it.
		/// </summary>
		[ProtoMember(1)]
		public List<SetVoiceSuffixOverrides.SuffixOverride> suffix_overrides { get; } = new List<SetVoiceSuffixOverrides.SuffixOverride>();


	}
}

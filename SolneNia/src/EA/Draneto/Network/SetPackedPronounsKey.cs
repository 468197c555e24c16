/*
 * Packs a single required unsigned key into a protobuf-net message whose extension object keeps
 * any unrecognized fields.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetPackedPronounsKey: SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint _packed_pronouns_key;

		/// <summary>
		/// protobuf-net creates the extension store only when createIfMissing is true, so the field
		/// stays null for messages without unknown fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = true)]
        public uint packed_pronouns_key
		{
			get => _packed_pronouns_key;
            set
			{
                if (_packed_pronouns_key == value) return;
                _packed_pronouns_key = value;
                OnPropertyChanged();
            }
		}
	}
}

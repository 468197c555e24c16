/*
 * Holds one required unsigned key as a protobuf-net message, with an extension slot that preserves
 * fields this type does not declare.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetLastNameKey: SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint _last_name_key;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// IsRequired makes protobuf-net write field 1 even when the key is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
        public uint last_name_key
		{
			get => _last_name_key;
            set
			{
                if (_last_name_key == value) return;
                _last_name_key = value;
                OnPropertyChanged();
            }
		}
	}
}

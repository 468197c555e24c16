/*
 * Wraps one required unsigned key in a protobuf-net message, and unknown fields kept in the
 * extension object are written back out on re-serialization.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetFirstNameKey: SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint _first_name_key;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = true)]
        public uint first_name_key
		{
			get => _first_name_key;
            set
			{
                // Assigning the current value returns here, so OnPropertyChanged runs only on a
                // real change.
                if (_first_name_key == value) return;
                _first_name_key = value;
                OnPropertyChanged();
            }
		}
	}
}

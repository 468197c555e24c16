/*
 * Wraps one required unsigned count as a protobuf-net message, written even at 0, raising
 * OnPropertyChanged only when the value changes and keeping unmapped fields in the extension
 * store.
 */
using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class RewardCount : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _count;

        [ProtoMember(1, IsRequired = true)]
        public uint count
        {
            get { return _count; }
            set
            {
                if (_count == value) return;

                _count = value;
                OnPropertyChanged(nameof(count));
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}

/*
 * Describes a protobuf message with a single required boolean sleep flag. Being required, it is
 * written even when false, and its setter calls OnPropertyChanged only when the flag flips.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetSimSleep : BRADATOProtoBuf, IExtensible
    {
        private bool _sleep;
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public bool sleep
        {
            get => _sleep;
            set
            {
                if (_sleep == value)
                    return;
                _sleep = value;
                OnPropertyChanged("sleep");
            }
        }
    }
}

/*
 * Defines a protobuf-serializable list of rewards, each identified by a required unsigned 64-bit
 * instance value, with undeclared fields kept in per-object extension data and changes to instance
 * reported through OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Persistence;

[ProtoContract]
public class Rewards : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class Reward : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _instance;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong instance
        {
            get => _instance;
            set
            {
                Reward reward = this;
                // Returning early on an equal value means reassigning the same instance raises no
                // change notification.
                if (_instance == value) return;
                _instance = value;
                reward.OnPropertyChanged("instance");
            }
        }
    }
    
    /// <summary>
    /// The getter-only list starts empty and is never null, so deserialization adds entries to this
    /// existing list.
    /// </summary>
    [ProtoMember(1)]
    public List<Reward> rewards { get; } = new List<Reward>();
}

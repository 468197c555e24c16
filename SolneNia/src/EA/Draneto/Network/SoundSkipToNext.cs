/*
 * Asks for the sound on one object and channel to skip to the next item, as a protobuf-net
 * message. object_id is at tag 1 and channel at tag 2. Both are required, so they are written even
 * when zero. Each setter stores a new value only when it differs and then calls OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class SoundSkipToNext : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong _objectId;

    private uint _channel;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// A 64-bit id kept unchanged as an unsigned long; nothing here checks that it refers to an
    /// existing object.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong object_id
    {
        get
        {
            return _objectId;
        }
        set
        {
            ulong newValue = value;
            SoundSkipToNext soundSkipToNext = this;
            if (_objectId != newValue)
            {
                _objectId = newValue;
                soundSkipToNext.OnPropertyChanged("object_id");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint channel
    {
        get
        {
            return _channel;
        }
        set
        {
            uint newValue = value;
            SoundSkipToNext soundSkipToNext = this;
            // The channel number is stored as given; no range check is applied.
            if (_channel != newValue)
            {
                _channel = newValue;
                soundSkipToNext.OnPropertyChanged("channel");
            }
        }
    }
}

/*
 * Asks for the sound on one object and channel to stop. It uses the same two required fields and
 * tags as SoundSkipToNext: object_id at tag 1 and channel at tag 2. Each setter skips equal values
 * and otherwise stores the value and calls OnPropertyChanged with the field name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class SoundStop : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong _objectId;

    private uint _channel;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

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
            SoundStop soundStop = this;
            // Being required, object_id is written even when it is 0, so a reader always receives
            // an explicit id.
            if (_objectId != newValue)
            {
                _objectId = newValue;
                soundStop.OnPropertyChanged("object_id");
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
            SoundStop soundStop = this;
            if (_channel != newValue)
            {
                _channel = newValue;
                soundStop.OnPropertyChanged("channel");
            }
        }
    }
}

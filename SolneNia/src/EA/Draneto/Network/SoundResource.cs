/*
 * Names two optional resources, a sound at tag 1 and a music track snippet at tag 2, as a
 * protobuf-net message of ResourceKey values. Neither member is required, so a null key is simply
 * not written. Each setter compares with object.Equals, stores the key on a difference and then
 * calls OnPropertyChanged with the member's name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class SoundResource : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ResourceKey _sound;

    private ResourceKey _musicTrackSnippet;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ResourceKey sound
    {
        get
        {
            return _sound;
        }
        set
        {
            ResourceKey newValue = value;
            SoundResource soundResource = this;
            // object.Equals treats null and null as equal, so clearing a key that is already null
            // raises nothing. Setting a non-null key defers to ResourceKey's Equals.
            if (!object.Equals(_sound, newValue))
            {
                _sound = newValue;
                soundResource.OnPropertyChanged("sound");
            }
        }
    }

    [ProtoMember(2)]
    public ResourceKey music_track_snippet
    {
        get
        {
            return _musicTrackSnippet;
        }
        set
        {
            ResourceKey newValue = value;
            SoundResource soundResource = this;
            // The getters return the stored key without copying it.
            if (!object.Equals(_musicTrackSnippet, newValue))
            {
                _musicTrackSnippet = newValue;
                soundResource.OnPropertyChanged("music_track_snippet");
            }
        }
    }
}

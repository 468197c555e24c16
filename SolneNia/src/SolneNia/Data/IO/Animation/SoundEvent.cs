/*
 * Carries a clip event of the sound kind whose only extra payload is a name string, read and
 * written right after the base event fields so both directions keep the same stream layout.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class SoundEvent : ClipEvent
{
    private string _soundName;

    public SoundEvent(ClipResource clip) : base(ClipEventType.Sound, clip)
    { }

    public string SoundName {
        get => _soundName;
        set {
            // Skips the notification when the name is unchanged.
            if(string.Equals(_soundName,value))
                return;
            _soundName = value;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var sw = new BinaryStreamWrapper(stream);
        SoundName = ReadString(sw);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var sw = new BinaryStreamWrapper(stream);
        WriteString(sw,SoundName);
    }
}

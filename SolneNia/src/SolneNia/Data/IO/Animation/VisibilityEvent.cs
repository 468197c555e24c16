/*
 * Holds a visibility clip event carrying a 32-bit value and a visibility byte after the base event
 * fields; setters skip the notification when the value is unchanged.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class VisibilityEvent : ClipEvent
{
    private byte _visible;
    private uint _u1;
    public VisibilityEvent(ClipResource clip) : base(ClipEventType.Visibility, clip)
    { }

    public byte Visible {
        get => _visible;
        set {
            if(_visible == value)
                return;
            _visible = value;
            OnPropertyChanged();
        }
    }
    public uint U1 {
        get => _u1;
        set {
            if(_u1 == value)
                return;
            _u1 = value;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var sw = new BinaryStreamWrapper(stream);
        // On the stream U1 comes before the visibility byte, the reverse of the property order,
        // and Write follows the same sequence.
        U1 = sw.ReadUInt32();
        Visible = sw.ReadByte();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var sw = new BinaryStreamWrapper(stream);
        sw.Write(U1);
        sw.Write(Visible);
    }
}

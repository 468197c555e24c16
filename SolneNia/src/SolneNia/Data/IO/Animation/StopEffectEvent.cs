/*
 * Holds a stop-effect clip event whose extra payload is two 32-bit values and one byte, placed
 * after the base event fields in that fixed order by both Read and Write.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class StopEffectEvent : ClipEvent
{
    private uint _u1;
    private uint _u2;
    private byte _b1;
    public StopEffectEvent(ClipResource clip) : base(ClipEventType.StopEffect, clip)
    { }

    public uint U1 {
        get => _u1;
        set {
            // There is no equality check, so assigning the same value still raises a change
            // notification.
            _u1 = value;
            OnPropertyChanged();
        }
    }
    public uint U2 {
        get => _u2;
        set {
            _u2 = value;
            OnPropertyChanged();
        }
    }
    public byte B1 {
        get => _b1;
        set {
            _b1 = value;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var sw = new BinaryStreamWrapper(stream);
        // The wire order is U1, U2, B1, nine bytes in all, and Write must match it.
        U1 = sw.ReadUInt32();
        U2 = sw.ReadUInt32();
        B1 = sw.ReadByte();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var sw = new BinaryStreamWrapper(stream);
        sw.Write(U1);
        sw.Write(U2);
        sw.Write(B1);
    }
}

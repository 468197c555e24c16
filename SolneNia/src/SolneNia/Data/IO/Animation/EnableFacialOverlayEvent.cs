/*
 * Reads and writes an EnableFacialOverlay clip event whose payload, after the base ClipEvent
 * fields, is a single float.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class EnableFacialOverlayEvent : ClipEvent
{
    private float f1;

    public EnableFacialOverlayEvent(ClipResource clip)
        : base(ClipEventType.EnableFacialOverlay, clip)
    {
    }

    public float F1
    {
        get => f1;
        set => SetProperty(ref f1, value);
    }

    public override void Read(Stream stream)
    {
        // The base fields must be consumed first so the stream is positioned at the float; Write
        // keeps the same order.
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        F1 = br.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(F1);
    }
}

/*
 * Serializes a FocusCompatability clip event as the base ClipEvent fields, then a float, then a
 * single byte, in the same order for Read and Write.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class FocusCompatabilityEvent : ClipEvent
{
    private byte b1;
    private float f1;

    public FocusCompatabilityEvent(ClipResource clip)
        : base(ClipEventType.FocusCompatability, clip)
    {
    }

    public byte B1
    {
        get => b1;
        set => SetProperty(ref b1, value);
    }

    public float F1
    {
        get => f1;
        set => SetProperty(ref f1, value);
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        // The float comes before the byte in the stream, even though B1 is declared first; Write
        // follows the same order so the bytes line up again.
        F1 = br.ReadFloat();
        B1 = br.ReadByte();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(F1);
        bw.Write(B1);
    }
}

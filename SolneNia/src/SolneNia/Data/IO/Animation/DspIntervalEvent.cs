/*
 * Serializes a DspInterval clip event as the base ClipEvent fields, then a float, then a string.
 * Write emits them in the order Read consumes them, so a read followed by a write keeps the
 * layout.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class DspIntervalEvent : ClipEvent
{
    private string s1;
    private float f1;

    public DspIntervalEvent(ClipResource clip)
        : base(ClipEventType.DspInterval, clip)
    {
    }

    public string S1
    {
        get => s1;
        set => SetProperty(ref s1, value);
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

        // The float comes before the string in the stream, even though the class declares S1
        // first.
        F1 = br.ReadFloat();
        S1 = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(F1);
        WriteString(bw, S1);
    }
}

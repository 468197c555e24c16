/*
 * Serializes a MaterialState clip event as the base ClipEvent fields, then a 32-bit unsigned
 * value, then a string, read and written in that order.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class MaterialStateEvent : ClipEvent
{
    private string s1;
    private uint u1;

    public MaterialStateEvent(ClipResource clip)
        : base(ClipEventType.MaterialState, clip)
    {
    }

    public string S1
    {
        get => s1;
        set => SetProperty(ref s1, value);
    }

    public uint U1
    {
        get => u1;
        set => SetProperty(ref u1, value);
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        U1 = br.ReadUInt32();
        // The string goes through the inherited ReadString helper, which Write mirrors with
        // WriteString, so both directions handle the string the same way.
        S1 = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(U1);
        WriteString(bw, S1);
    }
}

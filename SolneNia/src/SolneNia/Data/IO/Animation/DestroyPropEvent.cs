/*
 * Reads and writes a DestroyProp clip event. Its payload is the base ClipEvent fields followed by
 * one 32-bit unsigned value, so Read and Write must handle them in the same order.
 */
using System.IO;
using System.Xml.Serialization;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class DestroyPropEvent : ClipEvent
{
    private uint u1;

    public DestroyPropEvent(ClipResource clip)
        : base(ClipEventType.DestroyProp, clip)
    {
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
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);
        // U1 is written after the base fields, mirroring Read, so the output reads back the same
        // way.
        bw.Write(U1);
    }
}

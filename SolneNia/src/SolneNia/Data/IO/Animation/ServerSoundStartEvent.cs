/*
 * Serializes a ServerSoundStart clip event as the base ClipEvent fields, then a 32-bit unsigned
 * value, then a string, in the same order for Read and Write.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class ServerSoundStartEvent : ClipEvent
{
    private string s1;
    private uint u1;

    public ServerSoundStartEvent(ClipResource clip)
        : base(ClipEventType.ServerSoundStart, clip)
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
        S1 = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(U1);
        // The string is written last, matching Read, so a written event reads back with the same
        // U1 and S1.
        WriteString(bw, S1);
    }
}

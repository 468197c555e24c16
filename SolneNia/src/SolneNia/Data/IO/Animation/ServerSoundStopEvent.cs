/*
 * Serializes a ServerSoundStop clip event with the same layout as ServerSoundStartEvent: the base
 * ClipEvent fields, then a 32-bit unsigned value, then a string.
 */
using System.IO;
using System.Xml.Serialization;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class ServerSoundStopEvent : ClipEvent
{
    private string s1;
    private uint u1;

    public ServerSoundStopEvent(ClipResource clip)
        : base(ClipEventType.ServerSoundStop, clip)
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

        // Values are assigned through the properties, so SetProperty runs for each value read.
        U1 = br.ReadUInt32();
        S1 = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        // Fields are written in Read's order so they line up when the event is loaded again.
        bw.Write(U1);
        WriteString(bw, S1);
    }
}

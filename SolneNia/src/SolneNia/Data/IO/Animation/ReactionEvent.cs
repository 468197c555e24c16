/*
 * Reads and writes a Reaction clip event whose payload is two strings following the base ClipEvent
 * fields.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class ReactionEvent : ClipEvent
{
    private string s1;
    private string s2;

    public ReactionEvent(ClipResource clip)
        : base(ClipEventType.Reaction, clip)
    {
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        // The fields are set directly, bypassing SetProperty. They have no public property, so
        // their values are only carried from Read to Write.
        s1 = ReadString(br);
        s2 = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        WriteString(bw, s1);
        WriteString(bw, s2);
    }
}

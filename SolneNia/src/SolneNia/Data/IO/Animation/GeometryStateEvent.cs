/*
 * Reads and writes a GeometryState clip event. After the base ClipEvent fields, its payload is a
 * 32-bit unsigned name hash and then a string. Read and Write use matching order so the bytes
 * round-trip unchanged.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class GeometryStateEvent : ClipEvent
{
    private string geometryState;
    private uint targetASMPropNameHash;

    public GeometryStateEvent(ClipResource clip)
        : base(ClipEventType.GeometryState, clip)
    {
    }

    public string GeometryState
    {
        get => geometryState;
        set => SetProperty(ref geometryState, value);
    }

    public uint TargetASMPropNameHash
    {
        get => targetASMPropNameHash;
        set => SetProperty(ref targetASMPropNameHash, value);
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);
        var br = new BinaryStreamWrapper(stream);

        // The hash is read before the string, the reverse of the order in which the class declares
        // its properties.
        TargetASMPropNameHash = br.ReadUInt32();
        GeometryState = ReadString(br);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(TargetASMPropNameHash);
        WriteString(bw, GeometryState);
    }
}

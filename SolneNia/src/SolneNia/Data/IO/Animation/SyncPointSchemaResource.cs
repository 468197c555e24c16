using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
///     Represents a sync point schema resource which defines notable timecodes during an animation clip.
/// </summary>
public class SyncPointSchemaResource : PackedResource
{
    /// <summary>
    ///     Initializes a new instance of <see cref="SyncPointSchemaResource"/> class.
    /// </summary>
    public SyncPointSchemaResource(IResourceKey key)
        : base(key)
    {
        Points = [];
    }

    /// <summary>
    ///     Initializes a new instance of <see cref="SyncPointSchemaResource"/> class.
    /// </summary>
    public SyncPointSchemaResource()
        : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    ///     Gets or sets sync schema resource unique type.
    /// </summary>
    public static uint Type = 0x2D277213;

    /// <summary>
    ///     Gets sync points.
    /// </summary>
    public List<SyncPoint> Points
    {
        get;
    }

    public override void Read(Stream stream)
    {
        var br = new BinaryStreamWrapper(stream);

        // Count prefix; a zero or negative count leaves Points empty.
        int pointsCount = br.ReadInt32();
        // Clears first so reading into a reused instance does not append to earlier points.
        Points.Clear();

        for (int i = 0; i < pointsCount; i++)
        {
            // Arguments are evaluated left to right, so the read order is target, value, timecode,
            // matching the order Write emits.
            Points.Add(new SyncPoint(br.ReadUInt32(), br.ReadFloat(), br.ReadFloat()));
        }
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);
        // Writes Count as an int so it matches the Int32 read by Read; each point then takes 12
        // bytes, e.g. 3 points give 4 + 36 = 40 bytes.
        bw.Write(Points.Count);

        foreach (var point in Points)
        {
            bw.Write(point.Target);
            bw.Write(point.Value);
            bw.Write(point.Timecode);
        }
    }
}

/*
 * Reads and writes a road definition resource that holds only a version number, starting new
 * instances at version 8.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class RoadDefinitionResource : PackedResource, IVersionResource
{
    public static uint Type = 0x9063660E;
    private uint gci;

    public RoadDefinitionResource(IResourceKey k) : base(k)
    {
        Version = 8;
    }

    public RoadDefinitionResource() : this(new ResourceKey(Type))
    {
    }

    public uint Version
    {
        get => gci;
        set
        {
            if (gci == value) return;
            gci = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();

        // Only the four-byte version is consumed and checked against 8; any bytes after it stay
        // unread, and Write reproduces none of them.
        this.CheckVersion(8);
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
    }
}

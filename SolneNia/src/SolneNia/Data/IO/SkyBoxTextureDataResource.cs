/*
 * Stores a list of sky box texture sets and serializes them in one of two layouts chosen by
 * Version. From version 3, a set count follows the version. Older records hold exactly one set
 * that begins at offset zero, so the version field is shared with that set's own data.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO;

public class SkyBoxTextureDataResource : PackedResource, IVersionResource
{
    public static uint Type = 0x71A449C9;

    private List<SkyBoxTextureSet> gcj;
    private uint gck;

    public SkyBoxTextureDataResource(IResourceKey key) : base(key)
    {
        Version = 3;
        Sets = [];
    }

    public SkyBoxTextureDataResource() : this(new ResourceKey(Type))
    {
    }

    public List<SkyBoxTextureSet> Sets
    {
        get => gcj;
        set
        {
            if (Equals(gcj, value)) return;
            gcj = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Sets));
        }
    }

    public uint Version
    {
        get => gck;
        set
        {
            if (gck == value) return;
            gck = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
        var count = 1;
        if (Version >= 3)
        {
            count = s.ReadInt32();
        }
        else
        {
            // Rewinds so the single set reads the record from its start, including the version
            // word just read.
            stream.Position = 0;
        }

        Sets.Clear();
        for (int i = 0; i < count; i++)
        {
            var set = new SkyBoxTextureSet();
            set.Read(stream);
            Sets.Add(set);
        }
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
        if (Version >= 3)
        {
            s.Write(Sets.Count);
        }
        else
        {
            // For the old layout the list is trimmed to its first set, or to a new version 2 set
            // when empty. The stream is then rewound so that set's own output starts at offset
            // zero, over the version just written.
            var firstSet = Sets.FirstOrDefault() ?? new SkyBoxTextureSet { Version = 2 };
            var set = firstSet;
            Sets.Clear();
            Sets.Add(set);
            stream.Position = 0;
        }

        foreach (var set in Sets)
        {
            set.Write(stream);
        }
    }
}

/*
 * Loads and saves a versioned list of water mask references. The layout is a version, an int32
 * entry count, then each WaterMaskReference reading or writing itself on the same stream.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class WaterMaskListResource : PackedResource, IVersionResource
{
    public static uint Type = 0xA4BA8645;

    /// <summary>
    /// The setter compares list references only, so adding or removing entries in place raises no
    /// notification and leaves IsChanged untouched.
    /// </summary>
    private List<WaterMaskReference> waterMasks;
    public List<WaterMaskReference> WaterMasks
    {
        get => waterMasks;
        set
        {
            if (this.waterMasks == value)
            {
                return;
            }

            this.waterMasks = value;

            IsChanged = true;
            OnPropertyChanged("WaterMasks");
        }
    }

    private uint version;
    public uint Version
    {
        get => version;
        set
        {
            if (this.version == value)
            {
                return;
            }

            this.version = value;

            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public WaterMaskListResource(IResourceKey k)
        : base(k)
    {
        WaterMasks = new List<WaterMaskReference>();
    }

    public WaterMaskListResource()
        : this(new ResourceKey(Type))
    {}

    public override void Read(Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);

        Version = r.ReadUInt32();
        this.CheckVersion(1, 0);

        var n = r.ReadInt32();
        // A count of zero or less reads no entries. Entries are appended to the existing list, so
        // a second Read on the same instance accumulates them.
        for (var i = 0; i < n; i++)
        {
            var wmr = new WaterMaskReference();
            wmr.Read(stream);

            WaterMasks.Add(wmr);
        }
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryStreamWrapper(stream);

        w.Write(Version);
        // The count written is the current list size, so Read takes back exactly that many
        // entries.
        w.Write(WaterMasks.Count);

        foreach (var wm in WaterMasks)
        {
            wm.Write(stream);
        }
    }
}

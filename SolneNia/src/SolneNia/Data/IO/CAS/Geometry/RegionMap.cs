/*
 * Reads and writes a versioned list of region map entries: a 32-bit version, a 32-bit entry count,
 * then each RegionMapEntry serialized in turn on the same stream. ReadData rebuilds Entries from
 * scratch, while the property setters mark the resource changed and raise notifications.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public partial class RegionMap : LinkedResource, IVersionResource
{
    public static uint Type = 0xAC2240EC;
    private List<RegionMapEntry> jtf;

    /// <summary>
    /// Starts empty at version 0x01, the same value ReadData passes to CheckVersion.
    /// </summary>
    public RegionMap(IResourceKey key) : base(key)
    {
        Entries = new List<RegionMapEntry>();
        Version = 0x01;
    }

    public RegionMap() : this(new ResourceKey(Type))
    {
    }

    // The map's data carries no tag: ReadData and WriteData neither read nor write one.
    protected override string Tag => "RMAP";

    public List<RegionMapEntry> Entries
    {
        get => jtf;
        set
        {
            // List equality here is by reference, so assigning a different list with the same
            // items still counts as a change.
            if (Equals(jtf, value)) return;
            jtf = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jtg;

    public uint Version
    {
        get => jtg;
        set
        {
            if (jtg == value) return;
            jtg = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void WriteData(System.IO.Stream stream, IReferenceList references)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        writer.Write(Entries.Count);
        // Each entry writes through its own wrapper on the shared stream, so the entries follow
        // the count in list order.
        foreach (var entry in Entries) entry.Write(stream);
    }

    public override void ReadData(System.IO.Stream stream, IReferenceList references)
    {
        var reader = new BinaryStreamWrapper(stream);
        Version = reader.ReadUInt32();
        this.CheckVersion(0x01);
        Entries = new List<RegionMapEntry>();
        var entryCount = reader.ReadInt32();
        for (var i = 0; i < entryCount; i++)
        {
            var entry = new RegionMapEntry();
            entry.Read(stream);
            Entries.Add(entry);
        }
    }
}

/*
 * Reads and writes a terrain size record: a version followed by four unsigned 32-bit values and
 * one 16-bit value, 22 bytes in all. Setters skip equal values, set IsChanged and raise a
 * notification, and new instances start at version 14.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class TerrainSizeInfoResource : PackedResource, IVersionResource
{
    public static uint Type = 0x90624C1B;

    private uint gcl;
    private uint gcm;
    private uint gcn;
    private uint gco;
    private ushort gcp;
    private uint gcq;

    public TerrainSizeInfoResource(IResourceKey key) : base(key)
    {
        // Going from the default 0 to 14 through the setter leaves a new instance already marked
        // as changed.
        Version = 14;
    }

    public TerrainSizeInfoResource() : this(new ResourceKey(Type))
    {
    }

    public uint U1
    {
        get => gcl;
        set
        {
            if (gcl == value) return;
            gcl = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    public uint U2
    {
        get => gcm;
        set
        {
            if (gcm == value) return;
            gcm = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }

    public uint U3
    {
        get => gcn;
        set
        {
            if (gcn == value) return;
            gcn = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    public uint U4
    {
        get => gco;
        set
        {
            if (gco == value) return;
            gco = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U4));
        }
    }

    public ushort S1
    {
        get => gcp;
        set
        {
            if (gcp == value) return;
            gcp = value;
            IsChanged = true;
            OnPropertyChanged(nameof(S1));
        }
    }

    public uint Version
    {
        get => gcq;
        set
        {
            if (gcq == value) return;
            gcq = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
        // Read checks the version against 14 before the remaining fields; Write emits whatever
        // Version holds without a check.
        this.CheckVersion(14);
        U1 = s.ReadUInt32();
        U2 = s.ReadUInt32();
        U3 = s.ReadUInt32();
        U4 = s.ReadUInt32();
        // S1 is two bytes, so the body after the version is 4 × 4 + 2 = 18 bytes.
        S1 = s.ReadUInt16();
    }

    /// <summary>
    /// Writes the same fields in the same order as Read, so a record read and written back keeps
    /// its 22-byte size.
    /// </summary>
    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
        s.Write(U1);
        s.Write(U2);
        s.Write(U3);
        s.Write(U4);
        s.Write(S1);
    }
}

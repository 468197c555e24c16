/*
 * Holds one region map record and serializes it as a region type, a layer, a replacement flag and
 * a counted list of resource keys. Its setters only raise property notifications and do not set
 * IsChanged.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class RegionMapEntry : Serializable
{
    public RegionMapEntry()
    {
        Models = new List<ResourceKey>();
    }

    private float jth;

    /// <summary>
    ///     Depth. -1.0f, -0.9f, etc
    /// </summary>
    public float Layer
    {
        get => jth;
        set
        {
            if (jth == value) return;
            jth = value;
            OnPropertyChanged();
        }
    }

    private bool jti;

    /// <summary>
    ///     Replaces another region? False/"Drawn on top of something else"?
    /// </summary>
    public bool IsReplacement
    {
        get => jti;
        set
        {
            if (jti == value) return;
            jti = value;
            OnPropertyChanged();
        }
    }

    private CASPartRegion jtj;

    /// <summary>
    ///     Which region of the Body? The 'Hand' or 'Shirt' parts?
    /// </summary>
    public CASPartRegion RegionType
    {
        get => jtj;
        set
        {
            if (jtj == value) return;
            jtj = value;
            OnPropertyChanged();
        }
    }

    private List<ResourceKey> jtk;

    /// <summary>
    ///     Model_Lods?
    /// </summary>
    public List<ResourceKey> Models
    {
        get => jtk;
        set
        {
            if (Equals(jtk, value)) return;
            jtk = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Reads fields in the same order Write emits them; for example, an entry with two models takes
    /// 4 + 4 + 1 + 4 + 2 × 16 = 45 bytes.
    /// </summary>
    public override void Read(System.IO.Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        RegionType = (CASPartRegion)reader.ReadUInt32();
        Layer = reader.ReadFloat();
        // Any nonzero byte counts as true, while Write always stores 1 or 0.
        IsReplacement = reader.ReadByte() > 0;
        Models = new List<ResourceKey>();
        var modelCount = reader.ReadInt32();
        for (var i = 0; i < modelCount; i++)
        {
            // Each key is 16 bytes: a 64-bit instance first, then the 32-bit type and the 32-bit
            // group.
            var model = new ResourceKey();
            model.Instance = reader.ReadUInt64();
            model.Type = reader.ReadUInt32();
            model.Group = reader.ReadUInt32();
            Models.Add(model);
        }
    }

    public override void Write(System.IO.Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write((uint)RegionType);
        writer.Write(Layer);
        writer.Write((byte)(IsReplacement ? 1 : 0));
        writer.Write(Models.Count);
        foreach (var model in Models)
        {
            writer.Write(model.Instance);
            writer.Write(model.Type);
            writer.Write(model.Group);
        }
    }

    public override string ToString()
    {
        // Pads the region name plus a colon to 30 characters so that layers line up in a list, and
        // appends "(Replacement)" only for replacement entries.
        return $"{(RegionType + ":").PadRight(30)}\t {Layer} {(IsReplacement ? "(Replacement)" : "")}";
    }
}

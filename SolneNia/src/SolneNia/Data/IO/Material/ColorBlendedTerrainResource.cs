using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Material;

/// <summary>
/// A colour-blended terrain texture, which a material names in place of an image and which lists
/// the textures it blends. The cloners clone each listed texture; the swatch editor shows them.
/// Layout (unverified, known nowhere in the tree): version, texture count, then one
/// type-group-instance key per texture.
/// </summary>
public class ColorBlendedTerrainResource : PackedResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("ColorBlendedTerrain");

    public ColorBlendedTerrainResource(IResourceKey key) : base(key)
    {
    }

    public ColorBlendedTerrainResource() : this(new ResourceKey(Type))
    {
    }

    public uint Version { get; set; } = 1;

    public List<ResourceKey> Textures { get; set; } = new List<ResourceKey>();

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
        var count = s.ReadUInt32();
        Textures = new List<ResourceKey>();
        for (uint i = 0; i < count; i++)
        {
            var key = new ResourceKey();
            s.ReadTGI(key);
            Textures.Add(key);
        }
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
        s.Write((uint)Textures.Count);
        foreach (var key in Textures)
            s.WriteTGI(key);
    }
}

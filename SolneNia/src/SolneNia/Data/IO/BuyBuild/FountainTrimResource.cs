/*
 * Serializes a swatch-variant build resource that holds a trim key, a material variant, a model
 * key, a prototype id, swatch colors and a U1 value. Read and Write handle the version and the
 * base Common block first and then the fields in one fixed order, so a change to either method
 * must be mirrored in the other. Every setter sets IsChanged and raises a change notification only
 * when the new value differs from the stored one. AllModels reports ModelKey alone to IBuildTrim
 * callers.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class FountainTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
#pragma warning disable CS1591
    public static uint Type = 0xE7ADA79D;
#pragma warning restore CS1591

    private IResourceKey modelKey;
    private uint u1;
    private uint materialVariant;
    private IResourceKey trimKey;

    /// <summary>
    /// Both keys start as fresh keys carrying Model.Type, and Read passes these same objects to
    /// ReadITG rather than assigning new ones.
    /// </summary>
    public FountainTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Model.Type);
        TrimKey = new ResourceKey(Model.Type);
    }

    /// <summary>
    /// Uses the class's own Type value, so a new instance is keyed as this resource kind.
    /// </summary>
    public FountainTrimResource() : this(new ResourceKey(Type))
    {
    }

    public IResourceKey ModelKey
    {
        get => modelKey;
        set
        {
            if (Equals(modelKey, value))
            {
                return;
            }

            modelKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey));
        }
    }

    public uint U1
    {
        get => u1;
        set
        {
            if (u1 == value)
            {
                return;
            }

            u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    public override uint MaterialVariant
    {
        get => materialVariant;
        set
        {
            if (materialVariant == value)
            {
                return;
            }

            materialVariant = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MaterialVariant));
        }
    }

    public IResourceKey TrimKey
    {
        get => trimKey;
        set
        {
            if (Equals(trimKey, value))
            {
                return;
            }

            trimKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(TrimKey));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        Version = reader.ReadUInt32();
        this.CheckVersion(7, 0);
        base.Common.Read(stream);
        reader.ReadITG(TrimKey);
        // Assigning through the setters means that a read value which differs from the current one
        // sets IsChanged.
        MaterialVariant = reader.ReadUInt32();
        reader.ReadITG(ModelKey);
        PrototypeId = reader.ReadUInt64();
        // The swatch count is stored in one byte, so at most 255 colors round-trip: Write casts
        // Count to byte, so 300 colors would be recorded as 44 while all 300 are still written.
        var numSwatches = reader.ReadByte();
        SwatchColors.Clear();
        for (var i = 0; i < numSwatches; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }

        U1 = reader.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        base.Common.Write(stream);
        writer.WriteITG(TrimKey);
        writer.Write(MaterialVariant);
        writer.WriteITG(ModelKey);
        writer.Write(PrototypeId);
        writer.Write((byte) SwatchColors.Count);
        foreach (var color in SwatchColors)
        {
            writer.Write(color);
        }

        writer.Write(U1);
    }

    public IEnumerable<IResourceKey> AllModels()
    {
        return new[] {ModelKey};
    }
}

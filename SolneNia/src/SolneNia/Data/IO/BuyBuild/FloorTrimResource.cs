/*
 * Reads and writes a floor trim resource in one fixed order: version, the common block, trim key,
 * material variant, model key, prototype id, swatch colours and a final U1 value. Each setter
 * flags the resource as changed and notifies only on a real change. AllModels exposes just the
 * model key.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class FloorTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    public static uint Type = 0x84C23219;

    /// <summary>
    /// Both keys exist before Read, because Read fills them through ReadITG instead of assigning
    /// new keys.
    /// </summary>
    public FloorTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Model.Type);
        TrimKey = new ResourceKey(Model.Type);
    }

    public FloorTrimResource() : this(new ResourceKey(Type))
    {
    }

    private IResourceKey _ModelKey;
    public IResourceKey ModelKey
    {
        get => _ModelKey;
        set
        {
            if (Equals(_ModelKey, value)) return;
            _ModelKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelKey));
        }
    }

    private uint _U1;
    public uint U1
    {
        get => _U1;
        set
        {
            if (_U1 == value) return;
            _U1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    private uint _MaterialVariant;
    public override uint MaterialVariant
    {
        get => _MaterialVariant;
        set
        {
            if (_MaterialVariant == value) return;
            _MaterialVariant = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MaterialVariant));
        }
    }

    private IResourceKey _TrimKey;
    public IResourceKey TrimKey
    {
        get => _TrimKey;
        set
        {
            if (Equals(_TrimKey, value)) return;
            _TrimKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(TrimKey));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        // V7
        Version = reader.ReadUInt32();
        this.CheckVersion(7);
        Common.Read(stream);
        reader.ReadITG(TrimKey);
        MaterialVariant = reader.ReadUInt32();
        reader.ReadITG(ModelKey);
        PrototypeId = reader.ReadUInt64();
        // A one-byte count, matching Write's byte cast; the list is cleared so that repeated reads
        // do not accumulate colours.
        var swatchCount = reader.ReadByte();
        SwatchColors.Clear();
        for (var i = 0; i < swatchCount; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }

        // The last field on disk, written last by Write as well.
        U1 = reader.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        Common.Write(stream);
        writer.WriteITG(TrimKey);
        writer.Write(MaterialVariant);
        writer.WriteITG(ModelKey);
        writer.Write(PrototypeId);
        writer.Write((byte)SwatchColors.Count);
        foreach (var color in SwatchColors)
        {
            writer.Write(color);
        }

        writer.Write(U1);
    }

    /// <summary>
    /// Returns a one-element array with the model key; the trim key is not included.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        return new[] { ModelKey };
    }
}

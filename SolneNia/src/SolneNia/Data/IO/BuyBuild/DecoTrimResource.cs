/*
 * Reads and writes a trim resource through one fixed field sequence: version, the common block,
 * trim key, material variant, model key, prototype id, swatch colours, then U2, F1, U3 and B1.
 * Keys are stored as instance, type, group and are handed to ReadITG as existing objects, so the
 * constructor must create both before any Read. Each setter marks the resource changed and
 * notifies only when the value actually differs. AllModels reports the model key alone.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class DecoTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    public static uint Type = 0x13CF0ED2;

    /// <summary>
    /// Both keys start out with the model type so that ReadITG has an object to fill instead of a
    /// null.
    /// </summary>
    public DecoTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Model.Type);
        TrimKey = new ResourceKey(Model.Type);
    }

    public DecoTrimResource() : this(new ResourceKey(Type))
    {
    }

    private uint _U2;
    public uint U2
    {
        get => _U2;
        set
        {
            if (_U2 == value) return;
            _U2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }

    private float _F1;
    public float F1
    {
        get => _F1;
        set
        {
            if (_F1 == value) return;
            _F1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(F1));
        }
    }

    private uint _U3;
    public uint U3
    {
        get => _U3;
        set
        {
            if (_U3 == value) return;
            _U3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    private byte _B1;
    public byte B1
    {
        get => _B1;
        set
        {
            if (_B1 == value) return;
            _B1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B1));
        }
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

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        // V7
        Version = reader.ReadUInt32();
        // Version is read and checked before any other field; Write emits whatever Version holds.
        this.CheckVersion(7);
        Common.Read(stream);
        reader.ReadITG(TrimKey);
        MaterialVariant = reader.ReadUInt32();
        reader.ReadITG(ModelKey);
        PrototypeId = reader.ReadUInt64();
        // The count is one byte, matching the byte cast in Write, so up to 255 colours round-trip.
        // The list is cleared first so that a second Read replaces the colours instead of
        // appending to them.
        var swatchCount = reader.ReadByte();
        SwatchColors.Clear();
        for (var i = 0; i < swatchCount; i++)
        {
            SwatchColors.Add(reader.ReadColor());
        }

        // The trailing fields of this resource; Write emits them in exactly this order.
        U2 = reader.ReadUInt32();
        F1 = reader.ReadFloat();
        U3 = reader.ReadUInt32();
        B1 = reader.ReadByte();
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

        writer.Write(U2);
        writer.Write(F1);
        writer.Write(U3);
        writer.Write(B1);
    }

    /// <summary>
    /// Yields only the model key; the trim key is never reported as a model.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        yield return ModelKey;
    }
}

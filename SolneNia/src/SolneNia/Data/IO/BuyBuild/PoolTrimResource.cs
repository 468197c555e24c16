/*
 * Reads and writes a pool trim record as a fixed sequence of binary fields: version, common block,
 * trim key, material variant, model key, prototype id, a byte-counted swatch color list and a
 * trailing value. Write emits the fields in exactly the order Read consumes them, so changing one
 * method means changing the other.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.Data.IO.BuyBuild;

public class PoolTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    private IResourceKey _modelKey, _trimKey;
    private uint _u1, _materialVariant;

    #region Contructors
    /// <summary>
    /// Both keys start as new objects because Read passes the existing ones to ReadITG instead of
    /// assigning new keys.
    /// </summary>
    public PoolTrimResource(IResourceKey key) : base(key)
    {
        ModelKey = new ResourceKey(Model.Type);
        TrimKey = new ResourceKey(Model.Type);
    }

    public PoolTrimResource() : this(new ResourceKey(Type)) { }
    #endregion

    #region Properties
    public IResourceKey ModelKey { get => _modelKey; set => Set(ref _modelKey, value); }

    public uint U1 { get => _u1; set => Set(ref _u1, value); }

    public override uint MaterialVariant { get => _materialVariant; set => Set(ref _materialVariant, value); }

    public IResourceKey TrimKey { get => _trimKey; set => Set(ref _trimKey, value); }
    #endregion

    #region Methods
    public override void Read(System.IO.Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);

        Version = r.ReadUInt32();
        this.CheckVersion(7);

        Common.Read(stream);

        r.ReadITG(TrimKey);

        MaterialVariant = r.ReadUInt32();

        r.ReadITG(ModelKey);

        PrototypeId = r.ReadUInt64();

        // The count is one byte, so 0 to 255 colors are read; zero leaves the list empty.
        var length = r.ReadByte();
        SwatchColors.Clear();
        for (var i = 0; i < length; i++)
            SwatchColors.Add(r.ReadColor());

        U1 = r.ReadUInt32();
    }

    public override void Write(System.IO.Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);

        r.Write(Version);

        Common.Write(stream);

        r.WriteITG(TrimKey);

        r.Write(MaterialVariant);

        r.WriteITG(ModelKey);

        r.Write(PrototypeId);

        // One byte, matching the length byte Read takes.
        r.Write((byte)SwatchColors.Count);
        foreach (var c in SwatchColors)
            r.Write(c);

        r.Write(U1);
    }

    /// <summary>
    /// Only the model key is listed; the trim key is left out.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels() => new IResourceKey[] { ModelKey };
    #endregion

    public static uint Type = 0xA5DFFCF3;
}

using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System.IO;

namespace SolneNia.Shared;

/// <summary>
/// A build catalog ladder, indexed by the file table and edited as a standalone build item. The
/// record starts with the version and the common product block, as the other catalog records do;
/// the rest of its layout is not known here, so it is kept as read and written back unchanged.
/// </summary>
public class LadderResource : BuyBuildSwatchResource, IBuyBuildCatalogVariantResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("Ladder");

    private byte[] mRest;

    /// <summary>
    /// The material variant the build prototype clones with. Where the record keeps it is not known
    /// here (its layout past the common block is kept as read), so it is not read or written: it
    /// starts at 0 and a clone's new variant lives only on the object.
    /// </summary>
    public uint MaterialVariant { get; set; }

    public LadderResource() : this(new ResourceKey(Type))
    {
    }

    public LadderResource(IResourceKey key) : base(key)
    {
        mRest = new byte[0];
    }

    public override void Read(Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);
        Version = r.ReadUInt32();
        Common.Read(stream);
        mRest = r.ReadBytes((int)(stream.Length - stream.Position));
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryStreamWrapper(stream);
        w.Write(Version);
        Common.Write(stream);
        w.Write(mRest);
    }
}

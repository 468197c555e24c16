using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A build catalog style, which swatches list in their common block (Common.Styles) and which the
/// file index and the style picker read. The record starts with the version and the common product
/// block, as the other catalog records do; the rest of its layout is not known here, so it is kept
/// as read and written back unchanged.
/// </summary>
public class StyleResource : BuyBuildSwatchResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("Style");

    private byte[] mRest;

    public StyleResource() : this(new ResourceKey(Type))
    {
    }

    public StyleResource(IResourceKey key) : base(key)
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

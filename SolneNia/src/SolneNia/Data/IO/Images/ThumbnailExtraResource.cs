using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Images;

/// <summary>
/// The first of the two extra thumbnail images a model keeps under its own instance, which the
/// object cloners copy beside the model. Their layout is not read here, so their bytes are kept as
/// read (BasicResource) and written back unchanged.
/// </summary>
public class ThumbnailExtra1Resource : BasicResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("ThumbnailExtra1");

    public ThumbnailExtra1Resource(IResourceKey key) : base(key)
    {
    }

    public ThumbnailExtra1Resource() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// The second of the two extra thumbnail images a model keeps under its own instance, kept as
/// ThumbnailExtra1Resource keeps the first.
/// </summary>
public class ThumbnailExtra2Resource : BasicResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("ThumbnailExtra2");

    public ThumbnailExtra2Resource(IResourceKey key) : base(key)
    {
    }

    public ThumbnailExtra2Resource() : this(new ResourceKey(Type))
    {
    }
}

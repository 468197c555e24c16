using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Core.Geometry;

/// <summary>
/// The cutout a model keeps under its own instance, which the object cloners copy beside the model.
/// Its layout is not read here, so its bytes are kept as read (BasicResource) and written back
/// unchanged.
/// </summary>
public class ModelCutoutResource : BasicResource
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("ModelCutout");

    public ModelCutoutResource(IResourceKey key) : base(key)
    {
    }

    public ModelCutoutResource() : this(new ResourceKey(Type))
    {
    }
}

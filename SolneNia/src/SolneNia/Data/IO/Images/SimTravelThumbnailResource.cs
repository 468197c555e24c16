/*
 * Ties CatalogThumbnail to a default type number, or to any type the caller passes.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimTravelThumbnailResource(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Type is static, so it is initialised before this reads it despite its later declaration.
    /// </summary>
    public SimTravelThumbnailResource() : this(Type)
    {
    }

    public static uint Type = 3797200494;

    public SimTravelThumbnailResource(uint type) : this(new ResourceKey(type))
    {
    }
}

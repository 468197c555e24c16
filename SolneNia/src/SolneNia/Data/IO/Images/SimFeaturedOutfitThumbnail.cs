/*
 * Ties CatalogThumbnail to one resource type number for keyless construction.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimFeaturedOutfitThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Type is static and set before this constructor can read it.
    /// </summary>
    public SimFeaturedOutfitThumbnail() : this(new ResourceKey(Type))
    {
    }

    public static uint Type = 3449676359;
}

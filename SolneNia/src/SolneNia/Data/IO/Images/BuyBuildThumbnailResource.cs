/*
 * Ties CatalogThumbnail to a default type number, or to any type the caller passes.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class BuyBuildThumbnailResource(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Builds the key from the given type alone, unlike the three-argument form used elsewhere.
    /// </summary>
    public BuyBuildThumbnailResource(uint type) : this(new ResourceKey(type))
    {
    }

    public BuyBuildThumbnailResource() : this(Type)
    {
    }

    public static uint Type = 1009419847;
}

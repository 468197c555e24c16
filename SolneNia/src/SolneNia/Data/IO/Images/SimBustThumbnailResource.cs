/*
 * Ties CatalogThumbnail to a default type number, or to any type the caller passes.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimBustThumbnailResource(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 382531400;

    public SimBustThumbnailResource() : this(Type)
    {
    }

    /// <summary>
    /// Builds the key from the type alone; the parameterless constructor passes Type in here.
    /// </summary>
    public SimBustThumbnailResource(uint type) : this(new ResourceKey(type))
    {
    }
}

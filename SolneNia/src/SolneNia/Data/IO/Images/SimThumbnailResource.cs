/*
 * Ties CatalogThumbnail to a default type number, or to any type the caller passes.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SimThumbnailResource(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 3784093410;

    public SimThumbnailResource() : this(Type)
    {
    }

    /// <summary>
    /// Builds the key from the type alone; default construction passes Type in here.
    /// </summary>
    public SimThumbnailResource(uint type) : this(new ResourceKey(type))
    {
    }
}

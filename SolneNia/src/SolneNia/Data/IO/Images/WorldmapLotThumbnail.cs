/*
 * Ties CatalogThumbnail to one resource type number, used whenever it is built without a key.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class WorldmapLotThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 2717855684;

    public WorldmapLotThumbnail() : this(new ResourceKey(Type))
    {
    }
}

/*
 * Ties CatalogThumbnail to one resource type number, used whenever it is built without a key.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class LotPreviewThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    public LotPreviewThumbnail() : this(new ResourceKey(Type))
    {
    }

    public static uint Type = 221481530;
}

/*
 * Ties CatalogThumbnail to a small type number for default-built keys.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveThumbnail3(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 17;

    public SaveThumbnail3() : this(new ResourceKey(Type))
    {
    }
}

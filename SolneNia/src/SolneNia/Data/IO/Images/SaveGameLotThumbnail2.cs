/*
 * Ties CatalogThumbnail to a small fixed type number used for keys built without arguments.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class SaveGameLotThumbnail2(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 16;

    public SaveGameLotThumbnail2() : this(new ResourceKey(Type))
    {
    }
}

/*
 * Ties CatalogThumbnail to one resource type number, used whenever it is built without a key.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class ApartmentThumbnail1(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 2870590650;

    public ApartmentThumbnail1() : this(new ResourceKey(Type))
    {
    }
}

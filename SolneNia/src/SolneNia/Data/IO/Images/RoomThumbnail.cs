/*
 * Ties CatalogThumbnail to a default resource type number.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class RoomThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 14572229;

    public RoomThumbnail() : this(Type)
    {
    }

    /// <summary>
    /// The other two key arguments are zero; default construction passes Type in here.
    /// </summary>
    public RoomThumbnail(uint type) : this(new ResourceKey(type, 0, 0))
    {
    }
}

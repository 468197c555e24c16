/*
 * Ties CatalogThumbnail to a default resource type number.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class BodyPartThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    public static uint Type = 1529359685;

    public BodyPartThumbnail() : this(Type)
    {
    }

    /// <summary>
    /// The other two key arguments are zero; the parameterless constructor routes Type through
    /// here.
    /// </summary>
    public BodyPartThumbnail(uint type) : this(new ResourceKey(type, 0, 0))
    {
    }
}

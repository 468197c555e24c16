/*
 * Ties CatalogThumbnail to its own resource type number for keyless construction.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class BlueprintImageResource(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Type is static and initialised before it is first read, so its later declaration is
    /// harmless.
    /// </summary>
    public BlueprintImageResource() : this(new ResourceKey(Type))
    {
    }

    public static uint Type = 3543935006;
}

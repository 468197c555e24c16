using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

/// <summary>
/// The tray thumbnail of a shared CAS part (file suffix "pti"), read like the other catalog
/// thumbnails.
/// </summary>
public class ExchangePartThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    public ExchangePartThumbnail() : this(new ResourceKey(Type))
    {
    }

    // Unverified: this type id is known nowhere in the tree.
    public static uint Type = 0xD3D09FE5;
}

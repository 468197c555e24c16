using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

/// <summary>
/// The tray gallery image of a household (file suffix "sgi"), read like the other catalog
/// thumbnails.
/// </summary>
public class SimGalleryImageResource(IResourceKey key) : CatalogThumbnail(key)
{
    public SimGalleryImageResource() : this(new ResourceKey(Type))
    {
    }

    // Unverified: this type id is known nowhere in the tree.
    public static uint Type = 0x2E75C765;
}

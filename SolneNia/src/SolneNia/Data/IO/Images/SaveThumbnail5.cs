using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// A save-game thumbnail: like the others, it only adds a fixed type id over CatalogThumbnail.
    /// </summary>
    public class SaveThumbnail5 : CatalogThumbnail
    {
        public static uint Type = 0xF8DE7E5A;

        public SaveThumbnail5(IResourceKey key) : base(key) { }
        public SaveThumbnail5() : this(new ResourceKey(Type)) { }
    }
}

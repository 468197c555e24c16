using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// A save-game thumbnail: like the others, it only adds a fixed type id over CatalogThumbnail.
    /// </summary>
    public class SaveThumbnail4 : CatalogThumbnail
    {
        public static uint Type = 0x00000014;

        public SaveThumbnail4(IResourceKey key) : base(key) { }
        public SaveThumbnail4() : this(new ResourceKey(Type)) { }
    }
}

using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// SaveThumbnail4, moved unchanged out of CatalogThumbnail.2.cs into a file of its own (that
    /// file's SaveThumbnail1 and SaveThumbnail2 are other copies of SaveGameLotThumbnail1 and 2).
    /// </summary>
    public class SaveThumbnail4 : CatalogThumbnail
    {
        public static uint Type = 0x00000014;

        public SaveThumbnail4(IResourceKey key) : base(key) { }
        public SaveThumbnail4() : this(new ResourceKey(Type)) { }
    }
}

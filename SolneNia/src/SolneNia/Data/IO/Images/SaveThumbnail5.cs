using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// SaveThumbnail5, moved unchanged out of CatalogThumbnail.2.cs into a file of its own (that
    /// file's SaveThumbnail1 and SaveThumbnail2 are other copies of SaveGameLotThumbnail1 and 2).
    /// </summary>
    public class SaveThumbnail5 : CatalogThumbnail
    {
        public static uint Type = 0xF8DE7E5A;

        public SaveThumbnail5(IResourceKey key) : base(key) { }
        public SaveThumbnail5() : this(new ResourceKey(Type)) { }
    }
}

using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// Like the save thumbnails, this class only adds a fixed type id over CatalogThumbnail.
    /// Moved unchanged out of CatalogThumbnail.2.cs into a file of its own (that file's
    /// SaveThumbnail1 and SaveThumbnail2 are other copies of SaveGameLotThumbnail1 and 2).
    /// </summary>
    public class PhonePhotoThumbnail : CatalogThumbnail
    {
        public static uint Type = 0xE8812B1F;

        public PhonePhotoThumbnail(IResourceKey key) : base(key) { }
        public PhonePhotoThumbnail() : this(new ResourceKey(Type)) { }
    }
}

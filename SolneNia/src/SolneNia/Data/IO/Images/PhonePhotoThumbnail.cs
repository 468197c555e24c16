/*
 * A catalog thumbnail under its own type id; the bare constructor gives zero group and instance.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    public class PhonePhotoThumbnail : CatalogThumbnail
    {
        public static uint Type = 0xE8812B1F;

        public PhonePhotoThumbnail(IResourceKey key) : base(key) { }
        public PhonePhotoThumbnail() : this(new ResourceKey(Type)) { }
    }
}

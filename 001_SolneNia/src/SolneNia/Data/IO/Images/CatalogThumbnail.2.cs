using SolneNia.Data.IO.Core;
using System.Buffers.Binary;
using System.Xml.Serialization;
using SolneNia.Shared.Util;

namespace SolneNia.Data.IO.Images
{
    /// <summary>
    /// The parameterless constructor keys a new instance by this class's Type, so the id must stay
    /// unique among resource classes.
    /// </summary>
    public class SaveThumbnail1 : CatalogThumbnail
    {
        /// <summary>
        /// Type is a mutable static field; reassigning it changes the key of every instance made
        /// afterwards.
        /// </summary>
        public static uint Type = 0x00000000F;

        public SaveThumbnail1(IResourceKey key) : base(key) { }
        public SaveThumbnail1() : this(new ResourceKey(Type)) { }
    }

    /// <summary>
    /// Like the save thumbnails, this class only adds a fixed type id over CatalogThumbnail.
    /// </summary>
    public class PhonePhotoThumbnail : CatalogThumbnail
    {
        public static uint Type = 0xE8812B1F;

        public PhonePhotoThumbnail(IResourceKey key) : base(key) { }
        public PhonePhotoThumbnail() : this(new ResourceKey(Type)) { }
    }

    /// <summary>
    /// Each numbered save thumbnail differs from its siblings only by type id.
    /// </summary>
    public class SaveThumbnail2 : CatalogThumbnail
    {
        public static uint Type = 0x00000010;

        public SaveThumbnail2(IResourceKey key) : base(key) { }
        public SaveThumbnail2() : this(new ResourceKey(Type)) { }
    }

    public class SaveThumbnail4 : CatalogThumbnail
    {
        public static uint Type = 0x00000014;

        public SaveThumbnail4(IResourceKey key) : base(key) { }
        public SaveThumbnail4() : this(new ResourceKey(Type)) { }
    }

    public class SaveThumbnail5 : CatalogThumbnail
    {
        public static uint Type = 0xF8DE7E5A;

        public SaveThumbnail5(IResourceKey key) : base(key) { }
        public SaveThumbnail5() : this(new ResourceKey(Type)) { }
    }
}

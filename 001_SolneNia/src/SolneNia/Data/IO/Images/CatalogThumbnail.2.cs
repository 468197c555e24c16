/*
 * Declares two thumbnail resource types that take all behaviour from CatalogThumbnail and differ
 * only in the type number each puts into a fresh key when built without one.
 */
using SolneNia.Data.IO.Core;
using System.Buffers.Binary;
using System.Xml.Serialization;
using SolneNia.Shared.Util;

namespace SolneNia.Data.IO.Images
{
    public class SaveThumbnail1 : CatalogThumbnail
    {
        public static uint Type = 0x00000000F;

        public SaveThumbnail1(IResourceKey key) : base(key) { }
        public SaveThumbnail1() : this(new ResourceKey(Type)) { }
    }

    public class SaveThumbnail2 : CatalogThumbnail
    {
        public static uint Type = 0x00000010;

        public SaveThumbnail2(IResourceKey key) : base(key) { }
        public SaveThumbnail2() : this(new ResourceKey(Type)) { }
    }
}

/*
 * Reads and writes two binary catalog records through BinaryStreamWrapper, and each Write emits
 * fields in the same order its Read consumes them, so a record can be loaded, edited and saved
 * back. PolygonHeightOverride is a fixed pair of a 32-bit name hash and a float height.
 * PoolTrimResource holds a CTProduct block followed by two resource keys, a prototype id, a
 * byte-counted list of swatch colors and a material variant. Most of its properties raise change
 * notifications only when the value differs. Its thumbnail properties keep their values inside the
 * CTProduct, not in fields of their own.
 */
using System.Windows.Media;
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PolygonHeightOverride : Serializable
    {
        public uint NameHash { get; set; }
        public float Height { get; set; }

        /// <summary>
        /// Takes NameHash and then Height, the order Write emits them in. The resources argument is
        /// not used here or in Write.
        /// </summary>
        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            NameHash = reader.ReadUInt32();
            Height = reader.ReadFloat();
        }

        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(NameHash);
            writer.Write(Height);
        }
    }

    public class PoolTrimResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource
    {
        /// <summary>
        /// The static resource type id, which the parameterless constructor uses to build this
        /// resource's key.
        /// </summary>
        public static uint Type = 0xA5CADFB3;
        uint version;

        CTProduct common;

        IResourceKey trim_key;
        uint material_variant;
        IResourceKey model_key;
        ulong prototype_id;
        List<Color> swatch_colors;
        /// <summary>
        /// u1 has no property. Read stores it and Write emits it back, so its value survives a load
        /// and save.
        /// </summary>
        uint u1;

        /// <summary>
        /// Read hands these two key objects to ReadITG to be filled in, not replaced, so they must
        /// exist before the first Read. Both start with Model.Type.
        /// </summary>
        public PoolTrimResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            swatch_colors = new List<Color>();
            model_key = new ResourceKey(Model.Type);
            trim_key = new ResourceKey(Model.Type);
        }

        public PoolTrimResource() : this(new ResourceKey(Type))
        {
        }

        public uint MaterialVariant
        {
            get { return material_variant; }
            set
            {
                // Returning early on an equal value avoids a change notification when nothing
                // changed, and the other setters follow the same rule.
                if (value == material_variant) return;
                material_variant = value;
                OnPropertyChanged("MaterialVariant");
            }
        }

        public IResourceKey TrimKey2
        {
            get { return trim_key; }
            set
            {
                // The static object.Equals handles a null key on either side before it calls the
                // key's own Equals.
                if (Equals(value, trim_key)) return;
                trim_key = value;
                OnPropertyChanged("TrimKey2");
            }
        }

        public IResourceKey ModelKey
        {
            get { return model_key; }
            set
            {
                if (Equals(value, model_key)) return;
                model_key = value;
                OnPropertyChanged("ModelKey");
            }
        }

        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                if (value == prototype_id) return;
                prototype_id = value;
                OnPropertyChanged("PrototypeId");
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            version = reader.ReadUInt32();
            // common reads straight from the stream rather than through reader, so it must run at
            // exactly this point to take the bytes between version and the trim key.
            common.Read(stream);
            reader.ReadITG(trim_key);
            u1 = reader.ReadUInt32();
            reader.ReadITG(model_key);
            prototype_id = reader.ReadUInt64();

            // A single byte gives the color count, so 0 to 255 colors. The list is cleared first
            // so that a second Read replaces the colors rather than appending to them.
            var count = reader.ReadByte();
            swatch_colors.Clear();
            for (int i = 0; i < count; i++)
            {
                swatch_colors.Add(reader.ReadColor());
            }

            material_variant = reader.ReadUInt32();
        }

        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(version);
            common.Write(stream);
            writer.WriteITG(trim_key);
            writer.Write(u1);
            writer.WriteITG(model_key);
            writer.Write(prototype_id);

            // The count is narrowed to one byte, so only a list of at most 255 colors reads back
            // with the same count.
            writer.Write((byte)swatch_colors.Count);
            foreach (var color in swatch_colors)
            {
                writer.Write(color);
            }

            writer.Write(material_variant);
        }

        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            set { swatch_colors = value; }
        }

        /// <summary>
        /// The value lives in Common.VariantThumbImageHash, so it is saved inside the CTProduct
        /// block, not after material_variant.
        /// </summary>
        public ulong VariantThumbnailInstance
        {
            get { return Common.VariantThumbImageHash; }
            set
            {
                Common.VariantThumbImageHash = value;
                OnPropertyChanged("VariantThumbnailInstance");
            }
        }

        public List<IPackedResource> Materials
        {
            get { return null; }
            set { }
        }
        public CTProduct Common
        {
            get { return common; }
            set { common = value; }
        }

        public ulong ThumbnailInstance
        {
            get { return common.ThumbnailHash; }
            set { common.ThumbnailHash = value; }
        }
    }
}

/*
 * Models an exterior trim catalog resource of type 0x84C23219 with one fixed layout and no
 * version-based branching: version, CTProduct, trim key, a 4-byte value, model key, prototype id,
 * a byte-counted swatch color list and the material variant. Read and Write walk that sequence in
 * the same order, working on the field objects directly. Some properties raise change
 * notifications only when the value changes, while SwatchColors and Common assign without
 * notifying. The thumbnail properties pass through to the CTProduct.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ExteriorTrimResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IMaterialListResource
    {
        public static uint Type = 0x84C23219;

        public ExteriorTrimResource(IResourceKey key)
            : base(key)
        {
            common = new CTProduct();
            swatch_colors = new List<Color>();
            // Both keys start with the Model type, and Read passes these same objects to ReadITG.
            model_key = new ResourceKey(Model.Type);
            trim_key = new ResourceKey(Model.Type);
        }

        public ExteriorTrimResource() : this(new ResourceKey(Type)) { }

        uint version;
        CTProduct common;
        IResourceKey trim_key;
        uint material_variant;
        IResourceKey model_key;
        ulong prototype_id;
        List<Color> swatch_colors;
        /// <summary>
        /// u1 has no property; it is kept so that Read and Write carry the value through unchanged.
        /// </summary>
        uint u1;

        public uint MaterialVariant
        {
            get { return material_variant; }
            set
            {
                if (value == material_variant)
                    return;

                material_variant = value;
                OnPropertyChanged("MaterialVariant");
            }
        }

        public IResourceKey TrimKey
        {
            get { return trim_key; }
            set
            {
                // Compared with ==, so assigning the current key raises no notification.
                if (value == trim_key)
                    return;

                trim_key = value;
                OnPropertyChanged("TrimKey");
            }
        }

        public IResourceKey ModelKey
        {
            get { return model_key; }
            set
            {
                if (value == model_key)
                    return;

                model_key = value;
                OnPropertyChanged("ModelKey");
            }
        }

        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                if (value == prototype_id)
                    return;

                prototype_id = value;
                OnPropertyChanged("PrototypeId");
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version)
                    return;

                version = value;
                OnPropertyChanged("Version");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            version = reader.ReadUInt32();
            common.Read(stream);
            reader.ReadITG(trim_key);

            // u1 sits between the two keys: the trim key is read before it and the model key after
            // it.
            u1 = reader.ReadUInt32();
            reader.ReadITG(model_key);
            prototype_id = reader.ReadUInt64();

            // Example: a count byte of 2 reads two colors, and the 4-byte material variant then
            // ends the resource.
            byte count = reader.ReadByte();
            swatch_colors.Clear();
            for (int i = 0; i < count; i++)
                swatch_colors.Add(reader.ReadColor());

            material_variant = reader.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            writer.Write(version);
            common.Write(stream);
            writer.WriteITG(trim_key);

            writer.Write(u1);
            writer.WriteITG(model_key);
            writer.Write(prototype_id);

            // The count is cast to one byte, so it agrees with Read only for up to 255 colors.
            writer.Write((byte)swatch_colors.Count);
            foreach (Color color in swatch_colors)
                writer.Write(color);

            writer.Write(material_variant);
        }

        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            // Assigns without a change notification, unlike the checked setters above.
            set { swatch_colors = value; }
        }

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
            // Replacing common raises no notification, even though ThumbnailInstance and
            // VariantThumbnailInstance read from it.
            set { common = value; }
        }
        public ulong ThumbnailInstance
        {
            get { return common.ThumbnailHash; }
            set { common.ThumbnailHash = value; }
        }
    }
}

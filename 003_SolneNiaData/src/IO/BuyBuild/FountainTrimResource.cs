/*
 * Moves a trim catalog record between an object and a stream. The order is version, CTProduct
 * block, a trim key, an unnamed word, a model key, the prototype id, a byte-counted color list,
 * and last the material variant. Read and Write use that same order, and ReadITG fills both keys
 * in place, so the key objects made in the constructor stay the same instances. The setters for
 * version, material variant, keys and prototype raise OnPropertyChanged only when the value
 * differs.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FountainTrimResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource
    {
        public static uint Type = 0xE7ADA79D;
        private uint version;
        private CTProduct common;
        private IResourceKey trim_key;
        private uint material_variant;
        private IResourceKey model_key;
        private ulong prototype_id;
        private List<Color> swatch_colors;
        /// <summary>
        /// Read and written but exposed by no property, so it only carries the value from Read
        /// through to Write.
        /// </summary>
        private uint u1;

        public FountainTrimResource(IResourceKey key) : base(key)
        {
            this.common = new CTProduct();
            this.swatch_colors = new List<Color>();
            // Both keys start with Model.Type as their type, which holds until Read overwrites
            // them.
            this.model_key = new ResourceKey(Model.Type);
            this.trim_key = new ResourceKey(Model.Type);
        }

        public FountainTrimResource() : this(new ResourceKey(Type))
        {

        }

        public uint MaterialVariant { get => this.material_variant; set { if (value == this.material_variant) return; this.material_variant = value; OnPropertyChanged(nameof(this.MaterialVariant)); } }

        /// <summary>
        /// The static Equals returns early for the same object or for one its Equals accepts, so
        /// assigning an equal key raises no change event.
        /// </summary>
        public IResourceKey TrimKey2 { get => this.trim_key; set { if (Equals(value, this.trim_key)) return; this.trim_key = value; OnPropertyChanged(nameof(this.TrimKey2)); } }

        public IResourceKey ModelKey { get => this.model_key; set { if (Equals(value, this.model_key)) return; this.model_key = value; OnPropertyChanged(nameof(this.ModelKey)); } }

        public ulong PrototypeId { get => this.prototype_id; set { if (value == this.prototype_id) return; this.prototype_id = value; OnPropertyChanged(nameof(this.PrototypeId)); } }
        public uint Version { get => this.version; set { if (value == this.version) return; this.version = value; OnPropertyChanged(nameof(this.Version)); } }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);
            this.version = br.ReadUInt32();

            this.common.Read(stream);

            br.ReadITG(this.trim_key);

            this.u1 = br.ReadUInt32();

            br.ReadITG(this.model_key);

            this.prototype_id = br.ReadUInt64();

            // Here the count is read before Clear. For a count of 3, the loop reads three colors
            // and the material variant follows right after them.
            var count = br.ReadByte();
            this.swatch_colors.Clear();
            for (int i = 0; i < count; i++)
            {
                this.swatch_colors.Add(br.ReadColor());
            }

            // The material variant is the last field in this layout, while the other catalog
            // records in this document place it right after a key.
            this.material_variant = br.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(this.version);

            this.common.Write(stream);

            bw.WriteITG(this.trim_key);

            bw.Write(this.u1);

            bw.WriteITG(this.model_key);

            bw.Write(this.prototype_id);

            // The count is one byte, so the list must stay at 255 colors or fewer to read back the
            // same.
            bw.Write((byte)this.swatch_colors.Count);
            foreach (var item in this.swatch_colors)
            {
                bw.Write(item);
            }

            bw.Write(this.material_variant);
        }

        #region ISwatchResource interface

        /// <summary>
        /// Unlike the other setters in this class, this one raises no change event.
        /// </summary>
        public List<Color> SwatchColors { get => this.swatch_colors; set => this.swatch_colors = value; }

        #endregion ISwatchResource interface

        #region IBuyBuildCatalogResource interface

        public ulong VariantThumbnailInstance { get => this.Common.VariantThumbImageHash; set { this.Common.VariantThumbImageHash = value; OnPropertyChanged(nameof(this.VariantThumbnailInstance)); } }

        /// <summary>
        /// Always returns null on get and discards any value set; this type keeps no materials
        /// list.
        /// </summary>
        public List<IPackedResource> Materials { get => null; set { } }

        public CTProduct Common { get => this.common; set => this.common = value; }

        public ulong ThumbnailInstance { get => this.common.ThumbnailHash; set => this.common.ThumbnailHash = value; }

        #endregion IBuyBuildCatalogResource interface
    }
}

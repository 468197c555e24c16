/*
 * Stores one catalog record and moves it between the object and a stream. The order is version,
 * CTProduct block, trim key, model key, material variant, prototype id, two unnamed words, a
 * second model key, and a byte-counted list of colors. ReadITG reads each key into an object made
 * by the constructor, so Read fills them in place, and Write emits the same order. A debug assert
 * after the colors checks that Read consumed the whole stream, and the thumbnail properties
 * forward to Common.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FriezeResource : PackedResource, ISwatchResource, IBuyBuildCatalogResource
    {
        public static uint Type = 0xA057811C;
        private uint version;
        private CTProduct common;
        private uint material_variant;
        private ulong prototype_id;
        private uint u2;
        private uint u3;
        private ResourceKey model_resource;
        private ResourceKey trim_resource;
        private ResourceKey model_resource2;
        private List<Color> swatch_colors;

        /// <summary>
        /// Creates every reference member that Read writes into; without them, ReadITG and Clear
        /// would receive null.
        /// </summary>
        public FriezeResource(IResourceKey key) : base(key)
        {
            this.swatch_colors = new List<Color>();
            this.model_resource2 = new ResourceKey();
            this.model_resource = new ResourceKey();
            this.trim_resource = new ResourceKey();
            this.common = new CTProduct();
        }

        public FriezeResource() : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);
            this.version = br.ReadUInt32();
            this.common.Read(stream);
            // The trim key comes before the model key here, the reverse of the field declarations.
            // Write keeps this same order.
            br.ReadITG(this.trim_resource);
            br.ReadITG(this.model_resource);
            this.material_variant = br.ReadUInt32();
            this.prototype_id = br.ReadUInt64();
            this.u2 = br.ReadUInt32();
            this.u3 = br.ReadUInt32();
            br.ReadITG(this.model_resource2);

            // Cleared before reading so a reused instance does not keep its old colors.
            this.swatch_colors.Clear();
            var count = br.ReadByte();
            for (int i = 0; i < count; i++)
            {
                this.swatch_colors.Add(br.ReadColor());
            }

            // Debug builds only: fails if any bytes follow the color list.
            Debug.Assert(stream.Position == stream.Length);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(this.version);

            this.common.Write(stream);

            bw.WriteITG(this.trim_resource);

            bw.WriteITG(this.model_resource);

            bw.Write(this.material_variant);

            bw.Write(this.prototype_id);

            bw.Write(this.u2);

            bw.Write(this.u3);

            bw.WriteITG(this.model_resource2);

            // The count is written as a byte, so a list longer than 255 entries would not read
            // back the same.
            bw.Write((byte)this.swatch_colors.Count);
            foreach (var item in this.swatch_colors)
            {
                bw.Write(item);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public ulong VariantThumbnailInstance { get { return this.common.VariantThumbImageHash; } set { this.common.VariantThumbImageHash = value; } }

        /// <summary>
        /// Neither read nor written; it stays null unless set.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public List<IPackedResource> Materials { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public ulong ThumbnailInstance { get { return this.common.ThumbnailHash; } set { this.common.ThumbnailHash = value; } }

        public uint Version { get => version; set => version = value; }
        public CTProduct Common { get => common; set => common = value; }
        public uint MaterialVariant { get => material_variant; set => material_variant = value; }
        public ulong PrototypeId { get => prototype_id; set => prototype_id = value; }
        public uint U2 { get => u2; set => u2 = value; }
        public uint U3 { get => u3; set => u3 = value; }
        public ResourceKey ModelResource { get => model_resource; set => model_resource = value; }
        public ResourceKey TrimResource { get => trim_resource; set => trim_resource = value; }
        public ResourceKey ModelResource2 { get => model_resource2; set => model_resource2 = value; }
        /// <summary>
        /// The only setter in this class that raises a change event.
        /// </summary>
        public List<Color> SwatchColors { get => swatch_colors; set { swatch_colors = value; OnPropertyChanged(nameof(this.SwatchColors)); } }
    }
}

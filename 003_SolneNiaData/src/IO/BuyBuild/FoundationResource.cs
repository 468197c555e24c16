/*
 * Holds one catalog record of this resource type and moves it to and from a stream field by field.
 * The fields come in this order: a version word, the shared CTProduct block, two bytes, three
 * resource keys around the material variant, prototype id and two unnamed words, and then a
 * byte-counted list of swatch colors. Read and Write must keep the same order, since nothing in
 * the data marks where a field starts. The thumbnail properties forward to Common, and Read fills
 * the key objects made in the constructor in place.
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
    public class FoundationResource : PackedResource, ISwatchResource, IBuyBuildCatalogResource
    {
        /// <summary>
        /// Used by the parameterless constructor as the type of its new key.
        /// </summary>
        public static uint Type = 0x2FAE983E;
        private uint version;
        private CTProduct common;
        private byte b1;
        private byte b2;
        private uint material_variant;
        private ulong prototype_id;
        private uint u2;
        private uint u3;
        private ResourceKey model_resource;
        private ResourceKey trim_resource;
        private ResourceKey model_resource2;
        private List<Color> swatch_colors;

        /// <summary>
        /// Every reference field gets an object here because Read writes into these objects instead
        /// of replacing them. Without this, Read would hit null keys and a null list.
        /// </summary>
        public FoundationResource(IResourceKey key) : base(key)
        {
            this.swatch_colors = new List<Color>();
            this.model_resource2 = new ResourceKey();
            this.model_resource = new ResourceKey();
            this.trim_resource = new ResourceKey();
            this.common = new CTProduct();
        }

        public FoundationResource() : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);
            this.version = br.ReadUInt32();
            // CTProduct reads straight from the stream, so it relies on br and common sharing the
            // stream position. The two bytes that follow start where that block ends.
            this.common.Read(stream);
            this.b1 = br.ReadByte();
            this.b2 = br.ReadByte();

            // The model key is read one part at a time in instance, type, group order, taking 8, 4
            // and 4 bytes. Write must emit the same sequence.
            this.model_resource.Instance = br.ReadUInt64();

            this.model_resource.Type = br.ReadUInt32();
            this.model_resource.Group = br.ReadUInt32();
            this.material_variant = br.ReadUInt32();
            this.prototype_id = br.ReadUInt64();
            this.u2 = br.ReadUInt32();
            this.u3 = br.ReadUInt32();

            this.trim_resource.Instance = br.ReadUInt64();

            this.trim_resource.Type = br.ReadUInt32();

            this.trim_resource.Group = br.ReadUInt32();

            this.model_resource2.Instance = br.ReadUInt64();

            this.model_resource2.Type = br.ReadUInt32();

            this.model_resource2.Group = br.ReadUInt32();

            // Clearing first stops a reused instance from appending to its old colors. The count
            // is one byte, so 0 to 255 colors are read.
            this.swatch_colors.Clear();
            var count = br.ReadByte();
            for (int i = 0; i < count; i++)
            {
                this.swatch_colors.Add(br.ReadColor());
            }

            // Checked only in debug builds. It fails if bytes remain after the colors, which means
            // the layout did not match the data.
            Debug.Assert(stream.Position == stream.Length);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(this.version);

            this.common.Write(stream);

            bw.Write(this.b1);

            bw.Write(this.b2);

            bw.Write(this.model_resource.Instance);

            bw.Write(this.model_resource.Type);

            bw.Write(this.model_resource.Group);

            bw.Write(this.material_variant);

            bw.Write(this.prototype_id);

            bw.Write(this.u2);

            bw.Write(this.u3);

            bw.Write(this.trim_resource.Instance);

            bw.Write(this.trim_resource.Type);

            bw.Write(this.trim_resource.Group);

            bw.Write(this.model_resource2.Instance);

            bw.Write(this.model_resource2.Type);

            bw.Write(this.model_resource2.Group);

            // The count goes out as one byte, so the list must hold 255 entries or fewer for Read
            // to get back the same colors. A list of 256 would write a count of 0.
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
        /// Not part of the stream: Read and Write never touch it, and it starts null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public List<IPackedResource> Materials { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public ulong ThumbnailInstance { get { return this.common.ThumbnailHash; } set { this.common.ThumbnailHash = value; } }

        public uint Version { get => version; set => version = value; }
        public CTProduct Common { get => common; set => common = value; }
        public byte B1 { get => b1; set => b1 = value; }
        public byte B2 { get => b2; set => b2 = value; }
        public uint MaterialVariant { get => material_variant; set => material_variant = value; }
        public ulong PrototypeId { get => prototype_id; set => prototype_id = value; }
        public uint U2 { get => u2; set => u2 = value; }
        public uint U3 { get => u3; set => u3 = value; }
        public ResourceKey ModelResource { get => model_resource; set => model_resource = value; }
        public ResourceKey TrimResource { get => trim_resource; set => trim_resource = value; }
        public ResourceKey ModelResource2 { get => model_resource2; set => model_resource2 = value; }
        /// <summary>
        /// This is the only setter here that raises OnPropertyChanged; the other plain properties
        /// change silently.
        /// </summary>
        public List<Color> SwatchColors { get => swatch_colors; set { swatch_colors = value; OnPropertyChanged(nameof(this.SwatchColors)); } }
    }
}

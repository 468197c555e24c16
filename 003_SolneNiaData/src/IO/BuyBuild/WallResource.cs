/*
 * Wall catalog resource made of a version, a shared catalog product block, wall material entries,
 * wall corner entries, an unnamed uint, a swatch color list and a prototype id. Read and Write
 * walk these in the same order, with int32 counts before the two entry lists and a one-byte count
 * before the colors. The thumbnail properties forward to the product block, so they read and write
 * the same storage as Common. Each nested entry class carries a wall height and texture or
 * material keys, written as instance, type, group.
 */
using Newtonsoft.Json;
using SolneNia.Data.IO.BuyBuild.Buffers;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    public class WallResource : PackedResource, ISwatchResource, IBuyBuildCatalogResource
    {
        public static uint Type = 0xD5F0F921;

        private uint version;
        private CTProduct common;
        private List<WallMaterialEntry> wall_materials;
        private List<WallCornerEntry> wall_corners;
        private uint unknown1;
        private List<Color> swatch_colors;
        private ulong prototype_id;

        /// <summary>
        /// The lists and the product block start empty rather than null, so Write works on a
        /// resource that was never read.
        /// </summary>
        public WallResource() : base(Type)
        {
            common = new CTProduct();
            wall_materials = new List<WallMaterialEntry>();
            wall_corners = new List<WallCornerEntry>();
            swatch_colors = new List<Color>();
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged();
            }
        }

        public CTProduct Common
        {
            get { return common; }
            set
            {
                if (Equals(value, common)) return;
                common = value;
                OnPropertyChanged();
            }
        }

        public List<WallMaterialEntry> WallMaterials
        {
            get { return wall_materials; }
            set
            {
                if (Equals(value, wall_materials)) return;
                wall_materials = value;
                OnPropertyChanged();
            }
        }

        public List<WallCornerEntry> WallCorners
        {
            get { return wall_corners; }
            set
            {
                if (Equals(value, wall_corners)) return;
                wall_corners = value;
                OnPropertyChanged();
            }
        }

        public uint Unknown1
        {
            get { return unknown1; }
            set
            {
                if (value == unknown1) return;
                unknown1 = value;
                OnPropertyChanged();
            }
        }

        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            set
            {
                if (Equals(value, swatch_colors)) return;
                swatch_colors = value;
                OnPropertyChanged();
            }
        }

        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                if (value == prototype_id) return;
                prototype_id = value;
                OnPropertyChanged();
            }

        }
        /// <summary>
        /// Has no storage of its own: setting it edits the current Common object, and replacing
        /// Common changes what this returns.
        /// </summary>
        public ulong VariantThumbnailInstance
        {
            get { return Common.VariantThumbImageHash; }
            set { Common.VariantThumbImageHash = value; }
        }

        /// <summary>
        /// Both accessors throw NotSupportedException; the attributes keep JSON serializers and
        /// property grids from touching it.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public List<IPackedResource> Materials { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }


        /// <summary>
        /// Fields are filled directly and each list is replaced with a new one, so no change
        /// notifications fire and list objects held before are dropped.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);

            version = reader.ReadUInt32();
            // The product block is read in place into the existing Common object.
            common.Read(stream, resources);

            // Counts are signed int32; a negative count makes the loop read nothing.
            int wmCount = reader.ReadInt32();
            wall_materials = new List<WallMaterialEntry>();
            for (var i = 0; i < wmCount; i++)
            {
                var wm = new WallMaterialEntry();
                wm.Read(stream, resources);
                wall_materials.Add(wm);
            }
            int wcCount = reader.ReadInt32();
            wall_corners = new List<WallCornerEntry>();
            for (var i = 0; i < wcCount; i++)
            {
                var wc = new WallCornerEntry();
                wc.Read(stream, resources);
                wall_corners.Add(wc);
            }

            // Kept as a raw uint and written back unchanged.
            unknown1 = reader.ReadUInt32();

            // The swatch count is a single byte, so a file holds 0 to 255 colors.
            int swatchesCount = reader.ReadByte();
            swatch_colors = new List<Color>();
            for (var i = 0; i < swatchesCount; i++)
            {
                swatch_colors.Add(reader.ReadColor());
            }

            // The prototype id is the last field; nothing follows it.
            prototype_id = reader.ReadUInt64();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(version);
            // Common writes its own block in place, and Read must consume exactly what it emits
            // here for the counts after it to line up.
            common.Write(stream, resources);

            writer.Write(wall_materials.Count);
            foreach (var wm in wall_materials)
            {
                wm.Write(stream, resources);
            }
            writer.Write(wall_corners.Count);
            foreach (var wc in wall_corners)
            {
                wc.Write(stream, resources);
            }

            writer.Write(unknown1);

            // The count is stored in one byte, so a list longer than 255 colors cannot be
            // represented by it.
            writer.Write((byte)swatch_colors.Count);
            foreach (var color in swatch_colors)
            {
                writer.Write(color);
            }

            writer.Write(prototype_id);
        }


        /// <summary>
        /// Forwards to Common.ThumbnailHash and is hidden from JSON and property grids.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public ulong ThumbnailInstance { get { return Common.ThumbnailHash; } set { Common.ThumbnailHash = value; } }

        /// <summary>
        /// Corner entry: one byte holding height and flags, then a diffuse texture key, then normal
        /// and specular keys only when the BumpSpec flag is set.
        /// </summary>
        public class WallCornerEntry : Serializable
        {
            private byte wall_height;
            private PackedResource texture_diffuse;

            private PackedResource _textureNormal;
            private PackedResource _textureSpecular;
            private WallCornerFlags flags;

            /// <summary>
            /// The defaults give height 3, no flags and new external texture references.
            /// </summary>
            public WallCornerEntry()
            {
                wall_height = 3;
                texture_diffuse = new ExternalResource();
                _textureNormal = new ExternalResource();
                _textureSpecular = new ExternalResource();
                flags = new WallCornerFlags((byte)0);
            }

            public WallCornerFlags Flags
            {
                get { return flags; }
                set
                {
                    if (Equals(value, flags)) return;
                    flags = value;
                    OnPropertyChanged();
                }
            }

            public byte WallHeight
            {
                get { return wall_height; }
                set
                {
                    if (value == wall_height) return;
                    wall_height = value;
                    OnPropertyChanged();
                }
            }

            public PackedResource TextureDiffuse
            {
                get { return texture_diffuse; }
                set
                {
                    if (Equals(value, texture_diffuse)) return;
                    texture_diffuse = value;
                    OnPropertyChanged();
                }
            }

            public PackedResource TextureNormal
            {
                get { return _textureNormal; }
                set
                {
                    if (Equals(value, _textureNormal)) return;
                    _textureNormal = value;
                    OnPropertyChanged();
                }
            }

            public PackedResource TextureSpecular
            {
                get { return _textureSpecular; }
                set
                {
                    if (Equals(value, _textureSpecular)) return;
                    _textureSpecular = value;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream, IReferenceList resources = null)
            {
                var reader = new BinaryReader(stream);

                // The low four bits are the height and the high four are flags. A byte of 0x83
                // gives height 3 and flag bits 0x80.
                var wHeight = reader.ReadByte();
                wall_height = (byte)(wHeight & 0x0F);
                flags = new WallCornerFlags((byte)(wHeight & 0xF0));

                // Each key is 16 bytes: a 64-bit instance, a 32-bit type and a 32-bit group, in
                // that order.
                texture_diffuse = new ExternalResource();
                texture_diffuse.Key.Instance = reader.ReadUInt64();
                texture_diffuse.Key.Type = reader.ReadUInt32();
                texture_diffuse.Key.Group = reader.ReadUInt32();
                // Normal and specular are created even when the stream holds none, so with
                // BumpSpec clear their keys keep whatever a new ExternalResource holds.
                _textureNormal = new ExternalResource();
                _textureSpecular = new ExternalResource();
                if (flags.BumpSpec)
                {
                    _textureNormal.Key.Instance = reader.ReadUInt64();
                    _textureNormal.Key.Type = reader.ReadUInt32();
                    _textureNormal.Key.Group = reader.ReadUInt32();
                    _textureSpecular.Key.Instance = reader.ReadUInt64();
                    _textureSpecular.Key.Type = reader.ReadUInt32();
                    _textureSpecular.Key.Group = reader.ReadUInt32();
                }
            }

            public override void Write(Stream stream, IReferenceList resources = null)
            {
                var writer = new BinaryWriter(stream);

                // Height and flag bits are OR-ed into one byte and Read splits them by masking.
                // The round trip keeps them apart only while the height stays within 0 to 15 and
                // the flags use only the high four bits.
                var wHeight = WallHeight | (UInt32) flags.Value;
                writer.Write((byte) wHeight);

                writer.Write(texture_diffuse.Key.Instance);
                writer.Write(texture_diffuse.Key.Type);
                writer.Write(texture_diffuse.Key.Group);

                // The same flag that gated reading gates writing, so toggling BumpSpec changes the
                // entry's size by 32 bytes.
                if (flags.BumpSpec)
                {
                    writer.Write(_textureNormal.Key.Instance);
                    writer.Write(_textureNormal.Key.Type);
                    writer.Write(_textureNormal.Key.Group);
                    writer.Write(_textureSpecular.Key.Instance);
                    writer.Write(_textureSpecular.Key.Type);
                    writer.Write(_textureSpecular.Key.Group);
                }
            }
        }

        /// <summary>
        /// Material entry: a full-byte wall height followed by one material key, 17 bytes in all.
        /// </summary>
        public class WallMaterialEntry : Serializable
        {
            private byte wall_height;
            private PackedResource material;

            public WallMaterialEntry()
            {
                wall_height = 3;
                material = new ExternalResource();
            }

            public byte WallHeight
            {
                get { return wall_height; }
                set
                {
                    if (value == wall_height) return;
                    wall_height = value;
                    OnPropertyChanged();
                }
            }

            public PackedResource Material
            {
                get { return material; }
                set
                {
                    if (Equals(value, material)) return;
                    material = value;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream, IReferenceList resources = null)
            {
                var reader = new BinaryReader(stream);
                // Unlike in corner entries, the whole byte is the height, with no flag bits.
                wall_height = reader.ReadByte();
                material = new ExternalResource();
                material.Key.Instance = reader.ReadUInt64();
                material.Key.Type = reader.ReadUInt32();
                material.Key.Group = reader.ReadUInt32();
            }

            public override void Write(Stream stream, IReferenceList resources = null)
            {
                var writer = new BinaryWriter(stream);
                // wall_height is a byte, so this writes exactly one byte, matching the ReadByte in
                // Read.
                writer.Write(wall_height);
                writer.Write(material.Key.Instance);
                writer.Write(material.Key.Type);
                writer.Write(material.Key.Group);
            }
        }
    }
}

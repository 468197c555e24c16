/*
 * Models a wall buy/build resource and its binary form. The form holds a version, the shared
 * Common block, a list of material entries, a list of corner entries, one unnamed value, the
 * swatch colors and a prototype ID. WallResource.Read creates a fresh entry for each record and
 * lets the entry read its own bytes. Write emits each count followed by each entry's own Write, so
 * the two sides must agree entry by entry. A corner entry packs a 4-bit height and the
 * WallCornerFlags bits into one byte, and that byte decides whether two extra texture keys follow.
 * Setters on WallResource mark it changed, while the nested entries' setters only raise
 * notifications.
 */
using SolneNia.Core;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using static SolneNia.Core.S4Const;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Bitfield of wall corners
    /// </summary>
    public class WallCornerFlags
    {
        /// <summary>
        /// Stores the whole byte as given. The flags use only bits 4 to 7, and the low nibble is
        /// kept unchanged.
        /// </summary>
        public WallCornerFlags(byte value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Ornaments to threat texture as right side?
        /// </summary>
        public bool RightSide
        {
            // RightSide maps to bit 4 (0x10). The value is widened to ulong for FlagSet and
            // narrowed back to byte, which loses nothing because every mask here lies within the
            // low 8 bits.
            get => ((ulong)Value).FlagSet(1UL << 4);
            set => Value = (byte)((ulong)Value).FlagSet(1UL << 4, value);
        }

        /// <summary>
        /// Ornaments to threat texture as left side?
        /// </summary>
        public bool LeftSide
        {
            // LeftSide maps to bit 5, mask 0x20.
            get => ((ulong)Value).FlagSet(1UL << 5);
            set => Value = (byte)((ulong)Value).FlagSet(1UL << 5, value);
        }

        /// <summary>
        /// Ornaments to threat texture as both sides?
        /// </summary>
        public bool BothSides
        {
            // BothSides maps to bit 6, mask 0x40.
            get => ((ulong)Value).FlagSet(1UL << 6);
            set => Value = (byte)((ulong)Value).FlagSet(1UL << 6, value);
        }

        /// <summary>
        /// Has normal texture and specular texture?
        /// </summary>
        public bool BumpSpec
        {
            // BumpSpec maps to bit 7 (0x80). WallCornerEntry reads and writes the normal and
            // specular keys only when this bit is set; for example, a packed byte of 0x83 sets it.
            get => ((ulong)Value).FlagSet(1UL << 7);
            set => Value = (byte)((ulong)Value).FlagSet(1UL << 7, value);
        }

        /// <summary>
        /// Hidden from property grids. This raw byte is ORed with the wall height when a corner
        /// entry is written.
        /// </summary>
        [Browsable(false)]
        public byte Value
        {
            get;
            set;
        }
    }

    [DebuggerDisplay("Name = {" + nameof(DisplayName) + "}, ResourceType = {" + nameof(WallResource.Type) +
                     "}, Key = {" + nameof(Key) + "}")]
    public class WallResource : BuyBuildSwatchResource
    {
        /// <summary>
        /// Resource type id used for the default key and shown in DebuggerDisplay.
        /// </summary>
        public static uint Type = 3589339425;

        List<WallMaterialEntry> _WallMaterials;

        List<WallCornerEntry> _WallCorners;

        uint _Unknown1;

        /// <summary>
        /// Both lists start empty, so Write can run on a new resource without a prior Read.
        /// </summary>
        public WallResource(IResourceKey key) : base(key)
        {
            WallMaterials = new List<WallMaterialEntry>();
            WallCorners = new List<WallCornerEntry>();
        }

        public WallResource() : this(new ResourceKey(Type))
        {
        }

        public List<WallMaterialEntry> WallMaterials
        {
            get => _WallMaterials;
            set
            {
                if (Equals(_WallMaterials, value))
                    return;
                _WallMaterials = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<WallCornerEntry> WallCorners
        {
            get => _WallCorners;
            set
            {
                if (Equals(_WallCorners, value))
                    return;
                _WallCorners = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint Unknown1
        {
            get => _Unknown1;
            set
            {
                if (_Unknown1 == value)
                    return;
                _Unknown1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// On-disk order: version, Common, 32-bit material count and materials, 32-bit corner count
        /// and corners, Unknown1, 1-byte color count and colors, then the 64-bit PrototypeId.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            this.CheckVersion(7);
            Common.Read(stream);

            // The count is a signed 32-bit value, and zero or a negative count leaves the list
            // empty. Replacing the list through the setter marks the resource changed before any
            // entries are added.
            var materialCount = r.ReadInt32();
            WallMaterials = new List<WallMaterialEntry>();
            for (int i = 0; i < materialCount; i++)
            {
                var entry = new WallMaterialEntry();
                entry.Read(stream);
                this.WallMaterials.Add(entry);
            }

            var cornerCount = r.ReadInt32();
            WallCorners = new List<WallCornerEntry>();
            for (int i = 0; i < cornerCount; i++)
            {
                var entry = new WallCornerEntry();
                entry.Read(stream);
                this.WallCorners.Add(entry);
            }

            Unknown1 = r.ReadUInt32();

            // The color count is a single byte, so at most 255 colors are read. SwatchColors is
            // replaced with a new list.
            var colorCount = r.ReadByte();
            SwatchColors = new List<Color>();
            for (int i = 0; i < colorCount; i++)
                SwatchColors.Add(r.ReadColor());

            PrototypeId = r.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);
            Common.Write(stream);

            // Counts are written as 32-bit ints to match the ReadInt32 calls in Read.
            w.Write(WallMaterials.Count);
            foreach (var entry in WallMaterials)
                entry.Write(stream);

            w.Write(WallCorners.Count);
            foreach (var entry in WallCorners)
                entry.Write(stream);

            w.Write(Unknown1);

            // The count is narrowed to one byte to match the ReadByte call in Read.
            w.Write((byte)SwatchColors.Count);
            foreach (var c in SwatchColors)
                w.Write(c);

            w.Write(PrototypeId);
        }

        /// <summary>
        /// One corner record: a packed height and flags byte plus a diffuse texture key. Normal and
        /// specular keys follow only when BumpSpec is set, so an entry is either 17 or 49 bytes
        /// long.
        /// </summary>
        public class WallCornerEntry : Serializable
        {
            WallCornerFlags _Flags;

            /// <summary>
            /// 4 bits are cared. Cannot exceed 15. In default, 3 = play with keyboard; this value means nothing when played with mouse.
            /// </summary>
            byte _WallHeight;

            IPackedResource _TextureDiffuse;

            IPackedResource _TextureNormal;

            IPackedResource _TextureSpecular;

            /// <summary>
            /// Defaults to height 3, no flags, and empty external resources, so Write has keys to
            /// emit even before any Read.
            /// </summary>
            public WallCornerEntry()
            {
                WallHeight = 3;
                Flags = new WallCornerFlags(0);
                TextureDiffuse = new ExternalResource();
                TextureNormal = new ExternalResource();
                TextureSpecular = new ExternalResource();
            }

            public WallCornerFlags Flags
            {
                get => _Flags;
                set
                {
                    if (Equals(_Flags, value)) return;
                    _Flags = value;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Wall height of corner? nibble (4 bits) 0.0~1.0
            /// </summary>
            public byte WallHeight
            {
                get => _WallHeight;
                set
                {
                    if (_WallHeight == value) return;
                    _WallHeight = value;
                    OnPropertyChanged();
                }
            }

            public IPackedResource TextureDiffuse
            {
                get => _TextureDiffuse;
                set
                {
                    if (Equals(_TextureDiffuse, value)) return;
                    _TextureDiffuse = value;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Is accepted when <see cref="Flags"/>.<see cref="WallCornerFlags.BumpSpec"/> is true.
            /// </summary>
            public IPackedResource TextureNormal
            {
                get => _TextureNormal;
                set
                {
                    if (Equals(_TextureNormal, value)) return;
                    _TextureNormal = value;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Is accepted when <see cref="Flags"/>.<see cref="WallCornerFlags.BumpSpec"/> is true.
            /// </summary>
            public IPackedResource TextureSpecular
            {
                get => _TextureSpecular;
                set
                {
                    if (Equals(_TextureSpecular, value)) return;
                    _TextureSpecular = value;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream)
            {
                var r = new BinaryReader(stream);

                // The low nibble is the height and the high nibble is the flags. For example, 0x83
                // gives a WallHeight of 3 and flags of 0x80, which means BumpSpec is set.
                var encodedWallAndFlags = r.ReadByte();

                WallHeight = (byte)(encodedWallAndFlags & 0x0F);
                Flags = new WallCornerFlags((byte)(encodedWallAndFlags & 0xF0));

                // Each key is stored as a 64-bit instance followed by a 32-bit type and a 32-bit
                // group, 16 bytes in all.
                TextureDiffuse = new ExternalResource();
                TextureDiffuse.Key.Instance = r.ReadUInt64();
                TextureDiffuse.Key.Type = r.ReadUInt32();
                TextureDiffuse.Key.Group = r.ReadUInt32();

                // Normal and specular are always replaced, so an entry read without BumpSpec does
                // not keep keys left over from earlier data.
                TextureNormal = new ExternalResource();
                TextureSpecular = new ExternalResource();

                // These materials are marked as Bump Specular maps.
                if (Flags.BumpSpec)
                {
                    TextureNormal.Key.Instance = r.ReadUInt64();
                    TextureNormal.Key.Type = r.ReadUInt32();
                    TextureNormal.Key.Group = r.ReadUInt32();

                    TextureSpecular.Key.Instance = r.ReadUInt64();
                    TextureSpecular.Key.Type = r.ReadUInt32();
                    TextureSpecular.Key.Group = r.ReadUInt32();
                }
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryWriter(stream);

                // WallHeight and Flags.Value are ORed without masking, so WallHeight must stay
                // within 0 to 15 and the flags must leave the low nibble clear for Read to recover
                // the same values. For example, a height of 3 with BumpSpec writes 0x83.
                var encodedWallAndFlags = this.WallHeight | this.Flags.Value;
                w.Write((byte)encodedWallAndFlags);

                w.Write(TextureDiffuse.Key.Instance);
                w.Write(TextureDiffuse.Key.Type);
                w.Write(TextureDiffuse.Key.Group);

                // This must use the same test as Read; otherwise every byte after this entry
                // shifts.
                if (Flags.BumpSpec)
                {
                    w.Write(TextureNormal.Key.Instance);
                    w.Write(TextureNormal.Key.Type);
                    w.Write(TextureNormal.Key.Group);

                    w.Write(TextureSpecular.Key.Instance);
                    w.Write(TextureSpecular.Key.Type);
                    w.Write(TextureSpecular.Key.Group);
                }
            }
        }

        /// <summary>
        /// One material record: a full height byte followed by a material key, 17 bytes in all.
        /// Unlike in corner entries, the height here is not packed with flags.
        /// </summary>
        public class WallMaterialEntry : Serializable
        {
            byte _WallHeight;

            PackedResource _Material;

            /// <summary>
            /// For generate an empty instance.
            /// </summary>
            public WallMaterialEntry()
            {
                WallHeight = 3;
                this.Material = new ExternalResource();
            }

            public byte WallHeight
            {
                get => _WallHeight;
                set
                {
                    if (_WallHeight == value) return;
                    _WallHeight = value;
                    OnPropertyChanged();
                }
            }

            public PackedResource Material
            {
                get => _Material;
                set
                {
                    if (Equals(_Material, value)) return;
                    _Material = value;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream)
            {
                var r = new BinaryReader(stream);
                WallHeight = r.ReadByte();
                this.Material = new ExternalResource();
                this.Material.Key.Instance = r.ReadUInt64();
                this.Material.Key.Type = r.ReadUInt32();
                this.Material.Key.Group = r.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryWriter(stream);
                w.Write(WallHeight);
                w.Write(this.Material.Key.Instance);
                w.Write(this.Material.Key.Type);
                w.Write(this.Material.Key.Group);
            }
        }
    }
}

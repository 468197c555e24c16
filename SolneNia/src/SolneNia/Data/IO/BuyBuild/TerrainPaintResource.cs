/*
 * Holds a terrain paint catalog record and converts it to and from its binary form: a version, the
 * shared CTProduct block, four 32-bit hashes, then a signed 32-bit count followed by that many
 * resource keys. Read turns each key into an ExternalResource in the Materials list. Write writes
 * back only each entry's key, so any IPackedResource in the list is stored as its key alone.
 * SwatchColors and PrototypeId are held in memory and are not part of the stream.
 */
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.BuyBuild
{
    public class TerrainPaintResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IMaterialListResource, IDisplayName
    {
        /// <summary>
        /// The lists are created here because Read adds to materials in place.
        /// </summary>
        public TerrainPaintResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            materials = new List<IPackedResource>();
            SwatchColors = new List<Color>();
        }
        public TerrainPaintResource() : this(new ResourceKey(Type)) { }

        public uint Version { get { return version; } set { if (value == version) return; version = value; OnPropertyChanged("Version"); } }

        /// <summary>
        /// The localized catalog name, looked up as the build swatch resources look theirs up; a
        /// failed lookup gives null.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public string DisplayName
        {
            get
            {
                try { return StringTableCache.Default.GetValue(Common.NameHash); }
                catch (Exception) { }
                return null;
            }
        }

        /// <summary>
        /// Replacing the whole CTProduct raises a notification, unlike the thumbnail properties
        /// that change fields inside it.
        /// </summary>
        public CTProduct Common { get => common; set { if (object.Equals(value, common)) return; common = value; OnPropertyChanged("Common"); } }

        public uint HashIndicator { get { return hash_indicator; } set { if (value == hash_indicator) return; hash_indicator = value; OnPropertyChanged("HashIndicator"); } }

        public uint Hash1 { get { return hash1; } set { if (value == hash1) return; hash1 = value; OnPropertyChanged("Hash1"); } }

        public uint Hash2 { get { return hash2; } set { if (value == hash2) return; hash2 = value; OnPropertyChanged("Hash2"); } }

        public uint Hash3 { get { return hash3; } set { if (value == hash3) return; hash3 = value; OnPropertyChanged("Hash3"); } }

        public List<Color> SwatchColors { get; set; }

        public ulong PrototypeId { get; set; }

        public List<IPackedResource> Materials { get => materials; set { if (object.Equals(value, materials)) return; materials = value; OnPropertyChanged("Materials"); } }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);

            version = br.ReadUInt32();
            // Passes the caller's reference list on to CTProduct, while Write passes null.
            common.Read(stream, resources);
            hash_indicator = br.ReadUInt32();
            hash1 = br.ReadUInt32();
            hash2 = br.ReadUInt32();
            hash3 = br.ReadUInt32();

            // Signed count: zero or a negative value reads no keys.
            int material_count = br.ReadInt32();

            for (int i = 0; i < material_count; i++)
            {
                // Each key takes 16 bytes, as an 8-byte instance, a 4-byte type and a 4-byte
                // group; for example, a count of 2 is followed by 32 bytes.
                var material = new ResourceKey();
                material.Instance = br.ReadUInt64();
                material.Type = br.ReadUInt32();
                material.Group = br.ReadUInt32();
                materials.Add(new ExternalResource(material));
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(version);
            common.Write(stream, null);
            bw.Write(hash_indicator);
            bw.Write(hash1);
            bw.Write(hash2);
            bw.Write(hash3);
            // Writes Count as a 4-byte int, matching the signed count that Read expects.
            bw.Write(materials.Count);

            foreach (var item in materials)
            {
                // Only the key is stored, in the same instance, type, group order that Read uses.
                bw.Write(item.Key.Instance);
                bw.Write(item.Key.Type);
                bw.Write(item.Key.Group);
            }
        }

        uint version;
        CTProduct common;

        uint hash_indicator;
        uint hash1;
        uint hash2;
        uint hash3;

        List<IPackedResource> materials;

        public static uint Type = 0xEBCBB16C;

        /// <summary>
        /// Both thumbnail values live in the CTProduct block and change without a notification.
        /// </summary>
        public ulong VariantThumbnailInstance { get { return common.VariantThumbImageHash; } set { common.VariantThumbImageHash = value; } }
        /// <summary>
        /// Hidden from the grid and from JSON output; the hash itself stays in Common.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ulong ThumbnailInstance {get => common.ThumbnailHash; set => common.ThumbnailHash = value; }
    }
}

/*
 * Holds a stairs catalog record and serialises it in one fixed sequence: version, shared CTProduct
 * block, four 32-bit hash values, six resource keys, three bytes, U1, the prototype id, a
 * byte-counted run of colours and a final byte. Each key is stored as an 8-byte instance, a 4-byte
 * type and a 4-byte group. The constructor creates every key object because Read assigns into them
 * rather than replacing them. Several interface members map onto these fields, such as
 * MaterialVariant onto U1 and Models onto the three model keys.
 */
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Catalog record for stairs. Read and Write share one fixed field order, which ends with b4
    /// after the swatch colours. U1 is the material variant: it stands just before the prototype
    /// id, where the other catalog records keep theirs.
    /// </summary>
    public class StairsResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IBuyBuildCatalogVariantResource, IBuyBuildModelResource
    {
        /// <summary>
        /// Default key types are set here: three model keys, one key with no type, one wall key and
        /// one object-definition key. Read replaces each key's instance, type and group from the
        /// stream, so these types matter only for records built in code.
        /// </summary>
        public StairsResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            model1 = new ResourceKey(Model.Type);
            model2 = new ResourceKey(Model.Type);
            model3 = new ResourceKey(Model.Type);
            unknown_key = new ResourceKey();
            wall_key = new ResourceKey(WallResource.Type);
            object_key = new ResourceKey(ObjectDefinitionResource.Type);
            swatch_colors = new List<Color>();
        }
        public StairsResource() : this(new ResourceKey(Type)) { }

        public uint U1 { get { return u1; } set { if (value == u1) return; u1 = value; OnPropertyChanged("U1"); } }
        public ulong PrototypeId { get { return prototype_id; } set { if (value == prototype_id) return; prototype_id = value; OnPropertyChanged("PrototypeId"); } }
        public byte B4 { get { return b4; } set { if (value == b4) return; b4 = value; OnPropertyChanged("B4"); } }
        public byte B3 { get { return b3; } set { if (value == b3) return; b3 = value; OnPropertyChanged("B3"); } }
        public byte B2 { get { return b2; } set { if (value == b2) return; b2 = value; OnPropertyChanged("B2"); } }
        public byte B1 { get { return b1; } set { if (value == b1) return; b1 = value; OnPropertyChanged("B1"); } }
        public IResourceKey ObjectKey { get { return object_key; } set { if (object.Equals(value, object_key)) return; object_key = value; OnPropertyChanged("ObjectKey"); } }
        public IResourceKey WallKey { get { return wall_key; } set { if (object.Equals(value, wall_key)) return; wall_key = value; OnPropertyChanged("WallKey"); } }
        public IResourceKey UnknownKey { get { return unknown_key; } set { if (object.Equals(value, unknown_key)) return; unknown_key = value; OnPropertyChanged("UnknownKey"); } }
        public IResourceKey Model3 { get { return model3; } set { if (object.Equals(value, model3)) return; model3 = value; OnPropertyChanged("Model3"); } }
        public IResourceKey Model2 { get { return model2; } set { if (object.Equals(value, model2)) return; model2 = value; OnPropertyChanged("Model2"); } }
        public IResourceKey Model1 { get { return model1; } set { if (object.Equals(value, model1)) return; model1 = value; OnPropertyChanged("Model1"); } }
        /// <summary>
        /// Returns a fresh three-element array of model1, model2 and model3, in that order, on
        /// every call. It is hidden from the property grid because the keys already show there as
        /// Model1 to Model3.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<IResourceKey> Models { get { return new IResourceKey[] { model1, model2, model3 }; } }
        /// <summary>
        /// Forwards to U1, so a change raises the notification for U1 rather than for this name. It
        /// is hidden so the grid shows the value only once.
        /// </summary>
        [Browsable(false)]
        public uint MaterialVariant { get { return U1; } set { U1 = value; } }
        /// <summary>
        /// Gives the same three keys as Models.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => Models;
        public uint Hash3 { get { return hash3; } set { if (value == hash3) return; hash3 = value; OnPropertyChanged("Hash3"); } }
        public uint Hash2 { get { return hash2; } set { if (value == hash2) return; hash2 = value; OnPropertyChanged("Hash2"); } }
        public uint Hash1 { get { return hash1; } set { if (value == hash1) return; hash1 = value; OnPropertyChanged("Hash1"); } }
        public uint HashIndicator { get { return hash_indicator; } set { if (value == hash_indicator) return; hash_indicator = value; OnPropertyChanged("HashIndicator"); } }
        public uint Version { get { return version; } set { if (value == version) return; version = value; OnPropertyChanged("Version"); } }

        /// <summary>
        /// After the version, the CTProduct block and the four 4-byte hashes, the six keys take 16
        /// bytes each (96 in all). Then come 3 single bytes, the 4-byte U1 and the 8-byte prototype
        /// id.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);
            version = br.ReadUInt32();
            // CTProduct consumes its own bytes from the same stream, so it must run between the
            // version and the hashes.
            common.Read(stream, null);
            hash_indicator = br.ReadUInt32();
            hash1 = br.ReadUInt32();
            hash2 = br.ReadUInt32();
            hash3 = br.ReadUInt32();
            // Each key is filled in place, instance first, then type, then group; Write uses the
            // same order.
            model1.Instance = br.ReadUInt64();
            model1.Type = br.ReadUInt32();
            model1.Group = br.ReadUInt32();
            model2.Instance = br.ReadUInt64();
            model2.Type = br.ReadUInt32();
            model2.Group = br.ReadUInt32();
            model3.Instance = br.ReadUInt64();
            model3.Type = br.ReadUInt32();
            model3.Group = br.ReadUInt32();
            unknown_key.Instance = br.ReadUInt64();
            unknown_key.Type = br.ReadUInt32();
            unknown_key.Group = br.ReadUInt32();
            wall_key.Instance = br.ReadUInt64();
            wall_key.Type = br.ReadUInt32();
            wall_key.Group = br.ReadUInt32();
            object_key.Instance = br.ReadUInt64();
            object_key.Type = br.ReadUInt32();
            object_key.Group = br.ReadUInt32();
            b1 = br.ReadByte();
            b2 = br.ReadByte();
            b3 = br.ReadByte();
            u1 = br.ReadUInt32();
            prototype_id = br.ReadUInt64();
            // One-byte colour count; for example, 2 reads two colours, and b4 then follows the
            // last colour.
            var n1 = br.ReadByte();

            // Cleared so that colours from an earlier read do not remain.
            swatch_colors.Clear();

            for (int i = 0; i < n1; i++)
            {
                swatch_colors.Add(br.ReadColor());
            }

            b4 = br.ReadByte();
        }

        /// <summary>
        /// Must stay field for field in step with Read: inserting or moving a write shifts every
        /// later field for the reader.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(version);
            common.Write(stream, null);
            bw.Write(hash_indicator);
            bw.Write(hash1);
            bw.Write(hash2);
            bw.Write(hash3);
            bw.Write(model1.Instance);
            bw.Write(model1.Type);
            bw.Write(model1.Group);
            bw.Write(model2.Instance);
            bw.Write(model2.Type);
            bw.Write(model2.Group);
            bw.Write(model3.Instance);
            bw.Write(model3.Type);
            bw.Write(model3.Group);
            bw.Write(unknown_key.Instance);
            bw.Write(unknown_key.Type);
            bw.Write(unknown_key.Group);
            bw.Write(wall_key.Instance);
            bw.Write(wall_key.Type);
            bw.Write(wall_key.Group);
            bw.Write(object_key.Instance);
            bw.Write(object_key.Type);
            bw.Write(object_key.Group);
            bw.Write(b1);
            bw.Write(b2);
            bw.Write(b3);
            bw.Write(u1);
            bw.Write(prototype_id);
            // The count is stored in one byte, so lists of up to 255 colours round-trip.
            bw.Write((byte)swatch_colors.Count);
            foreach (var item in swatch_colors)
            {
                bw.Write(item);
            }
            // b4 is the last byte of the record and follows the colours, so its offset depends on
            // the colour count.
            bw.Write(b4);
        }

        uint version;
        CTProduct common;

        uint hash_indicator;
        uint hash1;
        uint hash2;
        uint hash3;

        IResourceKey model1;
        IResourceKey model2;
        IResourceKey model3;
        IResourceKey unknown_key;
        IResourceKey wall_key;
        IResourceKey object_key;

        /// <summary>
        /// Declaration order here does not affect the stream. Only Read and Write fix the order,
        /// and there u1 comes before prototype_id.
        /// </summary>
        byte b1, b2, b3;
        ulong prototype_id;
        uint u1;
        List<Color> swatch_colors;
        byte b4;

        /// <summary>
        /// Type value placed in the key by the parameterless constructor.
        /// </summary>
        public static uint Type = 0x9A20CD1C;

        public List<Color> SwatchColors { get => swatch_colors; set => swatch_colors = value; }

        /// <summary>
        /// Kept in the CTProduct block, so it is saved together with Common.
        /// </summary>
        public ulong VariantThumbnailInstance { get { return Common.VariantThumbImageHash; } set { Common.VariantThumbImageHash = value; OnPropertyChanged("VariantThumbImageHash"); } }

        public List<IPackedResource> Materials { get => null; set { } }

        public CTProduct Common { get => common; set => common = value; }

        public ulong ThumbnailInstance { get => common.ThumbnailHash; set => common.ThumbnailHash = value; }
    }
}

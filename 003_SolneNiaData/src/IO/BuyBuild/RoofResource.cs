/*
 * Holds a roof catalog record and converts it to and from its binary form. After the version and
 * the shared CTProduct block come a number, four keys and a final number. Each key is written as
 * an 8-byte instance, a 4-byte type and a 4-byte group, so 72 bytes follow the common block. The
 * properties are plain auto-properties and raise no change notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RoofResource : PackedResource, IBuyBuildCatalogResource
    {
        public static uint Type = 0x91EDBD3E;

        private CTProduct _common;
        public uint Version { get; set; }
        public uint U1 { get; set; }
        /// <summary>
        /// The four keys stay null until Read or a caller sets them. Write dereferences each one,
        /// so writing a freshly constructed record throws when it reaches the first key.
        /// </summary>
        public IResourceKey PatternKey { get; set; }
        public IResourceKey TrimKey1 { get; set; }
        public IResourceKey TrimKey2 { get; set; }
        public IResourceKey RoofToolKey { get; set; }
        public uint U2 { get; set; }

        public RoofResource(IResourceKey key) : base(key)
        {
            Common = new CTProduct();
        }

        public RoofResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            Version = wrapper.ReadUInt32();
            Common.Read(stream);
            U1 = wrapper.ReadUInt32();
            // Each Read creates new key objects rather than filling the existing ones, so keys
            // handed out earlier keep their old values.
            PatternKey = new ResourceKey();
            PatternKey.Instance = wrapper.ReadUInt64();
            PatternKey.Type = wrapper.ReadUInt32();
            PatternKey.Group = wrapper.ReadUInt32();
            TrimKey1 = new ResourceKey();
            TrimKey1.Instance = wrapper.ReadUInt64();
            TrimKey1.Type = wrapper.ReadUInt32();
            TrimKey1.Group = wrapper.ReadUInt32();
            TrimKey2 = new ResourceKey();
            TrimKey2.Instance = wrapper.ReadUInt64();
            TrimKey2.Type = wrapper.ReadUInt32();
            TrimKey2.Group = wrapper.ReadUInt32();
            RoofToolKey = new ResourceKey();
            RoofToolKey.Instance = wrapper.ReadUInt64();
            RoofToolKey.Type = wrapper.ReadUInt32();
            RoofToolKey.Group = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            wrapper.Write(Version);
            Common.Write(stream);
            wrapper.Write(U1);
            wrapper.Write(PatternKey.Instance);
            wrapper.Write(PatternKey.Type);
            wrapper.Write(PatternKey.Group);
            wrapper.Write(TrimKey1.Instance);
            wrapper.Write(TrimKey1.Type);
            wrapper.Write(TrimKey1.Group);
            wrapper.Write(TrimKey2.Instance);
            wrapper.Write(TrimKey2.Type);
            wrapper.Write(TrimKey2.Group);
            wrapper.Write(RoofToolKey.Instance);
            wrapper.Write(RoofToolKey.Type);
            wrapper.Write(RoofToolKey.Group);
            wrapper.Write(U2);
        }

        public CTProduct Common
        {
            get { return _common; }
            set { _common = value; }
        }

        /// <summary>
        /// These catalog members exist only in memory: Read and Write never touch them, and the
        /// property grid hides them.
        /// </summary>
        [Browsable(false)]
        public List<Color> SwatchColors { get; set; }

        [Browsable(false)]
        public ulong PrototypeId { get; set; }

        [Browsable(false)]
        public ulong VariantThumbnailInstance { get; set; }

        [Browsable(false)]
        public List<IPackedResource> Materials { get; set; }

        /// <summary>
        /// Passes through to the common block and keeps no value of its own. JSON output leaves it
        /// out.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ulong ThumbnailInstance
        {
            get
            {
                return _common.ThumbnailHash;
            }
            set { _common.ThumbnailHash = value; }
        }
    }
}

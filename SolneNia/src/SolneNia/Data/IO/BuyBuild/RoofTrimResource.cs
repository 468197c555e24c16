/*
 * Holds a roof trim catalog record in memory, converts it to and from its binary form, and exposes
 * it through several catalog interfaces. Read and Write follow one field order. Read assigns
 * through the properties, so each value that differs raises a change notification as it is read.
 * MaterialVariant is a second name for U1, and AllModels reports the single model key; both read
 * the same backing fields rather than holding their own. The thumbnail properties pass through to
 * the CTProduct block and are stored only there.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Roof trim record. Layout: version, common block, two single bytes, trim key, u1, model key,
    /// prototype id, then a one-byte count and the colours. Keys are written as instance, type,
    /// group. U1 stands where the deco trim keeps its material variant (between the trim key and
    /// the model key), and is the variant the build prototype clones.
    /// </summary>
    public class RoofTrimResource : PackedResource, IBuyBuildCatalogResource, IMaterialListResource, IBuyBuildCatalogVariantResource, IBuyBuildModelResource, IBuildTrim
    {
        public static uint Type = 0xB0311D0F;

        private CTProduct _common;

        private ulong _prototypeId;
        private uint _version;

        private byte _b1;
        private byte _b2;
        private IResourceKey _trimKey;
        private uint _u1;
        private IResourceKey _modelKey;

        public RoofTrimResource(IResourceKey key) : base(key)
        {
            // The trim and model keys are left null here. Write dereferences both, so Read or a
            // caller must set them before any write.
            Common = new CTProduct();
            SwatchColors = new List<Color>();
        }

        public RoofTrimResource() : this(new ResourceKey(Type)) { }

        public uint Version
        {
            get { return _version; }
            set
            {
                if (value == _version) return;
                _version = value;
                OnPropertyChanged("Version");
            }
        }

        public byte B1
        {
            get { return _b1; }
            set
            {
                if (value == _b1) return;
                _b1 = value;
                OnPropertyChanged("B1");
            }
        }

        public byte B2
        {
            get { return _b2; }
            set
            {
                if (value == _b2) return;
                _b2 = value;
                OnPropertyChanged("B2");
            }
        }

        public IResourceKey TrimKey
        {
            get { return _trimKey; }
            set
            {
                if (Equals(value, _trimKey)) return;
                _trimKey = value;
                OnPropertyChanged("TrimKey");
            }
        }

        public uint U1
        {
            get { return _u1; }
            set
            {
                if (value == _u1) return;
                _u1 = value;
                OnPropertyChanged("U1");
            }
        }

        /// <summary>
        /// Same value as U1 under another name. JSON skips it so the value is serialized only once,
        /// as U1, and the property grid does not show it twice.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public uint MaterialVariant { get => U1; set => U1 = value; }

        /// <summary>
        /// Returns a fresh one-element array on each call, which holds null when no model key has
        /// been set.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelKey };

        public IResourceKey ModelKey
        {
            get { return _modelKey; }
            set
            {
                if (Equals(value, _modelKey)) return;
                _modelKey = value;
                OnPropertyChanged("ModelKey");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            Version = wrapper.ReadUInt32();
            Common.Read(stream);

            B1 = wrapper.ReadByte();
            B2 = wrapper.ReadByte();
            // The new, blank key is assigned before its parts are read. If Equals sees it as
            // different from the old key, the TrimKey notification fires while the key is still
            // empty, and the values filled in afterwards raise no further notification.
            TrimKey = new ResourceKey();
            TrimKey.Instance = wrapper.ReadUInt64();
            TrimKey.Type = wrapper.ReadUInt32();
            TrimKey.Group = wrapper.ReadUInt32();

            U1 = wrapper.ReadUInt32();
            // Follows the same order as the trim key: the notification comes first, then the
            // instance, type and group are filled in.
            ModelKey = new ResourceKey();
            ModelKey.Instance = wrapper.ReadUInt64();
            ModelKey.Type = wrapper.ReadUInt32();
            ModelKey.Group = wrapper.ReadUInt32();

            PrototypeId = wrapper.ReadUInt64();


            // The one-byte count limits a record to 0 to 255 colours. Clear keeps a repeated Read
            // from appending to the previous list, and a null SwatchColors throws here.
            var numSwatches = wrapper.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < numSwatches; i++)
            {
                SwatchColors.Add(wrapper.ReadColor());
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            wrapper.Write(Version);
            Common.Write(stream);

            wrapper.Write(B1);
            wrapper.Write(B2);
            wrapper.Write(TrimKey.Instance);
            wrapper.Write(TrimKey.Type);
            wrapper.Write(TrimKey.Group);
            wrapper.Write(U1);
            wrapper.Write(ModelKey.Instance);
            wrapper.Write(ModelKey.Type);
            wrapper.Write(ModelKey.Group);


            wrapper.Write(PrototypeId);

            // The cast keeps only the low eight bits, so 256 colours would write a count of 0
            // followed by all 256 colours. The list must hold 255 entries or fewer.
            wrapper.Write((byte)SwatchColors.Count);
            foreach (var swatch in SwatchColors)
            {
                wrapper.Write(swatch);
            }
        }

        /// <summary>
        /// Plain auto-property, so replacing the list raises no notification.
        /// </summary>
        public List<Color> SwatchColors { get; set; }

        public ulong PrototypeId
        {
            get { return _prototypeId; }
            set
            {
                if (value == _prototypeId) return;
                _prototypeId = value;
                OnPropertyChanged("PrototypeId");
            }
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

        /// <summary>
        /// Exists only in memory: Read and Write never touch it, and it starts out null.
        /// </summary>
        public List<IPackedResource> Materials { get; set; }

        public CTProduct Common
        {
            get { return _common; }
            set
            {
                // VariantThumbnailInstance reads from the common block, so replacing the block
                // raises that notification as well.
                if (Equals(value, _common)) return;
                _common = value;
                OnPropertyChanged("Common");
                OnPropertyChanged("VariantThumbnailInstance");
            }
        }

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

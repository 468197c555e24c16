/*
 * Reads and writes a versioned binary record. After the common block it holds a trim key, a
 * material variant, a model key, a prototype id, a byte-counted list of swatch colors, an integer,
 * an aural-materials block and two more keys. Keys go through ReadITG and WriteITG calls on the
 * key objects, while the common and aural-materials blocks take the raw stream directly,
 * interleaved with wrapper calls on it. Read and Write follow one fixed order with no version
 * branch, and each setter marks IsChanged and notifies only when the value differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild
{
    public class HalfWallTrimResource : BuyBuildSwatchVariantResource, IBuildTrim, IBuyBuildModelResource
    {
        /// <summary>
        /// Type id used by the parameterless constructor's key.
        /// </summary>
        public static uint Type = 0xA9FADC5D;

        private IResourceKey _modelKey;
        private uint _u1;
        private AuralMaterials _auralMaterials;
        private IResourceKey _objectCatalogKey1;
        private IResourceKey _fenceKey;
        private IResourceKey _trimKey;
        private uint _materialVariant;

        public HalfWallTrimResource() : this(new ResourceKey(Type))
        { }

        /// <summary>
        /// Every nested object is created up front because Read calls ReadITG and Read on them in
        /// place, and a null one would throw there. Going through the setters also leaves a new
        /// instance with IsChanged set.
        /// </summary>
        public HalfWallTrimResource(IResourceKey key) : base(key)
        {
            TrimKey = new ResourceKey();
            ModelKey = new ResourceKey();
            AuralMaterials = new AuralMaterials();
            ObjectCatalogKey1 = new ResourceKey();
            FenceKey = new ResourceKey();
        }

        public IResourceKey ModelKey
        {
            get { return _modelKey; }
            set
            {
                if (!Equals(_modelKey, value))
                {
                    _modelKey = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModelKey));
                }
            }
        }

        public uint U1
        {
            get { return _u1; }
            set
            {
                if (_u1 != value)
                {
                    _u1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
        }

        public AuralMaterials AuralMaterials
        {
            get { return _auralMaterials; }
            set
            {
                // object.Equals decides the change, so what counts as equal depends on the Equals
                // that AuralMaterials provides.
                if (!Equals(_auralMaterials, value))
                {
                    _auralMaterials = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(AuralMaterials));
                }
            }
        }

        public IResourceKey ObjectCatalogKey1
        {
            get { return _objectCatalogKey1; }
            set
            {
                if (!Equals(_objectCatalogKey1, value))
                {
                    _objectCatalogKey1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectCatalogKey1));
                }
            }
        }

        public IResourceKey FenceKey
        {
            get { return _fenceKey; }
            set
            {
                if (!Equals(_fenceKey, value))
                {
                    _fenceKey = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(FenceKey));
                }
            }
        }
        public IResourceKey TrimKey
        {
            get { return _trimKey; }
            set
            {
                if (!Equals(_trimKey, value))
                {
                    _trimKey = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(TrimKey));
                }
            }
        }

        public override uint MaterialVariant
        {
            get { return _materialVariant; }
            set
            {
                if (_materialVariant != value)
                {
                    _materialVariant = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(MaterialVariant));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // The version is checked before the body is parsed; later fields do not depend on it.
            this.CheckVersion(7, 0);
            Common.Read(stream);
            TrimKey.ReadITG(r);
            MaterialVariant = r.ReadUInt32();
            ModelKey.ReadITG(r);
            PrototypeId = r.ReadUInt64();
            // The count is read before Clear, which leaves the stream alone; clearing keeps a
            // repeated Read from adding to earlier colors.
            var swatchColorCount = r.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < swatchColorCount; i++)
            {
                SwatchColors.Add(r.ReadColor());
            }
            U1 = r.ReadUInt32();
            // Reads from the raw stream between wrapper reads, so the wrapper and this block must
            // share one stream position.
            AuralMaterials.Read(stream);
            ObjectCatalogKey1.ReadITG(r);
            FenceKey.ReadITG(r);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            TrimKey.WriteITG(w);
            w.Write(MaterialVariant);
            ModelKey.WriteITG(w);
            w.Write(PrototypeId);
            // One byte holds the count, so the list round-trips only with 0 to 255 colors.
            w.Write((byte)SwatchColors.Count);
            foreach (var color in SwatchColors) w.Write(color);
            w.Write(U1);
            AuralMaterials.Write(stream);
            ObjectCatalogKey1.WriteITG(w);
            FenceKey.WriteITG(w);
        }

        /// <summary>
        /// Only ModelKey is returned; TrimKey, ObjectCatalogKey1 and FenceKey are not listed as
        /// models.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new[] { ModelKey };
        }
    }
}

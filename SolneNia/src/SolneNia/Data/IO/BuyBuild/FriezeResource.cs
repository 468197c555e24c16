/*
 * Reads and writes a versioned binary record. After the common block it holds a trim key, a model
 * key, a material variant, a prototype id, two floats, a second model key and a byte-counted list
 * of swatch colors. Unlike the foundation record, the trim key comes first, keys go through the
 * ReadITG and WriteITG helpers, and there is no version-dependent tail. Read and Write must keep
 * the same field order for a record to round-trip, and property setters mark IsChanged and notify
 * only on a real change.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FriezeResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource, IBuildTrim
    {
        /// <summary>
        /// Type id used by the parameterless constructor's key.
        /// </summary>
        public static uint Type = 0xA057811C;
        private uint _materialVariant;
        private float _f1;
        private float _f2;
        private IResourceKey _modelResource;
        private IResourceKey _trimKey;
        private IResourceKey _modelResource2;

        /// <summary>
        /// The three keys must exist before Read, which passes these objects to ReadITG rather than
        /// assigning new ones.
        /// </summary>
        public FriezeResource(IResourceKey key) : base(key)
        {
            ModelResource2 = new ResourceKey();
            ModelResource = new ResourceKey();
            TrimKey = new ResourceKey();
        }
        public FriezeResource() : this(new ResourceKey(Type))
        { }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // Version is read and checked before any other field; nothing after it branches on
            // Version.
            this.CheckVersion(9, 0);
            Common.Read(stream);
            // Order matters here: the trim key precedes the model key, and Write mirrors exactly
            // this sequence.
            r.ReadITG(TrimKey);
            r.ReadITG(ModelResource);
            MaterialVariant = r.ReadUInt32();
            PrototypeId = r.ReadUInt64();
            F1 = r.ReadFloat();
            F2 = r.ReadFloat();
            r.ReadITG(ModelResource2);
            // Cleared before loading so repeated reads do not accumulate colors.
            SwatchColors.Clear();
            var swatchColorCount = r.ReadByte();
            for (var i = 0; i < swatchColorCount; i++)
            {
                SwatchColors.Add(r.ReadColor());
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.WriteITG(TrimKey);
            w.WriteITG(ModelResource);
            w.Write(MaterialVariant);
            w.Write(PrototypeId);
            w.Write(F1);
            w.Write(F2);
            w.WriteITG(ModelResource2);
            // One byte holds the count, so the list round-trips only with 0 to 255 colors.
            w.Write((byte)SwatchColors.Count);
            foreach (var color in SwatchColors) w.Write(color);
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

        public float F1
        {
            get { return _f1; }
            set
            {
                // Float compared with !=, and NaN is unequal to itself, so assigning NaN always
                // counts as a change.
                if (_f1 != value)
                {
                    _f1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F1));
                }
            }
        }

        public float F2
        {
            get { return _f2; }
            set
            {
                if (_f2 != value)
                {
                    _f2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F2));
                }
            }
        }

        public IResourceKey ModelResource
        {
            get { return _modelResource; }
            set
            {
                if (!Equals(_modelResource, value))
                {
                    _modelResource = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModelResource));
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

        public IResourceKey ModelResource2
        {
            get { return _modelResource2; }
            set
            {
                if (!Equals(_modelResource2, value))
                {
                    _modelResource2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModelResource2));
                }
            }
        }

        /// <summary>
        /// TrimKey is not part of this list; only the two model keys are returned.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new[]
            {
                ModelResource,
                ModelResource2
            };
        }
    }
}

/*
 * Reads and writes a versioned binary record. After the shared common block it holds two bytes, a
 * model key, a material variant, a prototype id, two integers, a trim key, a second model key and
 * a byte-counted list of swatch colors, plus a third model key from version 7 on. Read and Write
 * walk the fields in the same fixed order and both branch on Version, so a record is written back
 * in the layout it was read with. Each settable property stores the value, sets IsChanged and
 * raises a change notification only when the new value differs from the old one.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FoundationResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource, IBuildTrim
    {
        /// <summary>
        /// Type id used by the parameterless constructor to build this resource's key.
        /// </summary>
        public static uint Type = 0x2FAE983E;
        private byte _b1;
        private byte _b2;
        private uint _materialVariant;
        private uint _u2;
        private uint _u3;
        private IResourceKey _modelResource;
        private IResourceKey _trimKey;
        private IResourceKey _modelResource2;
        private IResourceKey _modelResource3;

        /// <summary>
        /// Each key is created here because Read assigns Instance, Type and Group on these existing
        /// objects and would throw on a null key. The assignments go through the setters, and
        /// object.Equals(null, newKey) is false, so a newly built instance already has IsChanged
        /// set.
        /// </summary>
        public FoundationResource(IResourceKey key) : base(key)
        {
            ModelResource2 = new ResourceKey();
            ModelResource = new ResourceKey();
            TrimKey = new ResourceKey();
            ModelResource3 = new ResourceKey();
        }
        public FoundationResource() : this(new ResourceKey(Type))
        { }

        public byte B1
        {
            get { return _b1; }
            set
            {
                if (_b1 != value)
                {
                    _b1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(B1));
                }
            }
        }

        public byte B2
        {
            get { return _b2; }
            set
            {
                if (_b2 != value)
                {
                    _b2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(B2));
                }
            }
        }

        public uint U2
        {
            get { return _u2; }
            set
            {
                if (_u2 != value)
                {
                    _u2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U2));
                }
            }
        }

        public uint U3
        {
            get { return _u3; }
            set
            {
                if (_u3 != value)
                {
                    _u3 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U3));
                }
            }
        }

        public IResourceKey ModelResource
        {
            get { return _modelResource; }
            set
            {
                // Uses object.Equals, so assigning a key that compares equal raises nothing.
                // Editing Instance, Type or Group on the held key never passes through this
                // setter.
                if (!Equals(_modelResource, value))
                {
                    _modelResource = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModelResource));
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

        public IResourceKey ModelResource3
        {
            get { return _modelResource3; }
            set
            {
                if (!Equals(_modelResource3, value))
                {
                    _modelResource3 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModelResource3));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // Version is read and checked before anything else is parsed; the later Version >= 7
            // test depends on it.
            Version = r.ReadUInt32();
            this.CheckVersion(7, 0);
            // The common block reads from the raw stream between wrapper reads, so both must share
            // one stream position.
            Common.Read(stream);
            // Fields are assigned through their setters, so any loaded value that differs from the
            // current one marks the resource as changed and raises a notification.
            B1 = r.ReadByte();
            B2 = r.ReadByte();
            // Key fields are read in instance, type, group order into the key object itself,
            // without calling the ModelResource setter.
            ModelResource.Instance = r.ReadUInt64();
            ModelResource.Type = r.ReadUInt32();
            ModelResource.Group = r.ReadUInt32();
            MaterialVariant = r.ReadUInt32();
            PrototypeId = r.ReadUInt64();
            U2 = r.ReadUInt32();
            U3 = r.ReadUInt32();
            TrimKey.Instance = r.ReadUInt64();
            TrimKey.Type = r.ReadUInt32();
            TrimKey.Group = r.ReadUInt32();
            ModelResource2.Instance = r.ReadUInt64();
            ModelResource2.Type = r.ReadUInt32();
            ModelResource2.Group = r.ReadUInt32();
            // Clearing first keeps a second Read on the same object from appending to colors left
            // by the previous load.
            SwatchColors.Clear();
            var swatchColorCount = r.ReadByte();
            for (var i = 0; i < swatchColorCount; i++)
            {
                SwatchColors.Add(r.ReadColor());
            }
            // Records below version 7 end here. ModelResource3 keeps its previous value, which for
            // a new object is the empty key from the constructor.
            if (Version >= 7)
            {
                ModelResource3.Instance = r.ReadUInt64();
                ModelResource3.Type = r.ReadUInt32();
                ModelResource3.Group = r.ReadUInt32();
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.Write(_b1);
            w.Write(_b2);
            w.Write(ModelResource.Instance);
            w.Write(ModelResource.Type);
            w.Write(ModelResource.Group);
            w.Write(MaterialVariant);
            w.Write(PrototypeId);
            w.Write(_u2);
            w.Write(_u3);
            w.Write(TrimKey.Instance);
            w.Write(TrimKey.Type);
            w.Write(TrimKey.Group);
            w.Write(ModelResource2.Instance);
            w.Write(ModelResource2.Type);
            w.Write(ModelResource2.Group);
            // The count is stored as one byte, so the list round-trips only with 0 to 255 colors.
            w.Write((byte)SwatchColors.Count);
            foreach (var color in SwatchColors) w.Write(color);
            if (Version >= 7)
            {
                w.Write(ModelResource3.Instance);
                w.Write(ModelResource3.Type);
                w.Write(ModelResource3.Group);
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

        /// <summary>
        /// Returns all three model keys regardless of Version, so for records below version 7 the
        /// third is whatever ModelResource3 currently holds.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new[]
            {
                ModelResource, ModelResource2, ModelResource3
            };
        }
    }
}

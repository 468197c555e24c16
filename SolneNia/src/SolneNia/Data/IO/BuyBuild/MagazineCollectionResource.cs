/*
 * Holds a swatch-style catalog resource and converts it to and from its binary form. Read takes
 * the version, lets the shared Common block read itself, then fills two image ids, an unnamed
 * uint, the prototype id, a byte-counted color list, the magalog key and a second image id. Write
 * emits the same fields in the same order. Every setter ignores an unchanged value and otherwise
 * sets IsChanged and raises a change notification, and Read assigns through those setters.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class MagazineCollectionResource : BuyBuildSwatchResource
    {
        /// <summary>
        /// Type id put into the key by the parameterless constructor.
        /// </summary>
        public static uint Type = 1946487583;

        private ulong _dSTImageInstance1;

        private ulong _pNGImageInstance1;

        private uint _u3;

        private ResourceKey _magalogKey;

        private ulong _dSTImageResource2;

        public MagazineCollectionResource() : this(new ResourceKey(Type))
        {
        }

        public MagazineCollectionResource(IResourceKey key) : base(key)
        {
            // Read fills this key in place with ReadITG, so it must exist before Read is called.
            MagalogKey = new ResourceKey();
        }

        public ulong DSTImageInstance1
        {
            get => _dSTImageInstance1;
            set
            {
                if (_dSTImageInstance1 == value) return;
                _dSTImageInstance1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong PNGImageInstance1
        {
            get => _pNGImageInstance1;
            set
            {
                if (_pNGImageInstance1 == value) return;
                _pNGImageInstance1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value) return;
                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey MagalogKey
        {
            get => _magalogKey;
            set
            {
                // The static Equals accepts null on either side, so assigning null over a non-null
                // key counts as a change.
                if (Equals(_magalogKey, value)) return;
                _magalogKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong DSTImageResource2
        {
            get => _dSTImageResource2;
            set
            {
                if (_dSTImageResource2 == value) return;
                _dSTImageResource2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            this.CheckVersion(6);

            Common.Read(stream);

            // Fields must be read in exactly the order Write emits them, or files no longer
            // round-trip.
            DSTImageInstance1 = reader.ReadUInt64();
            PNGImageInstance1 = reader.ReadUInt64();
            U3 = reader.ReadUInt32();
            PrototypeId = reader.ReadUInt64();

            // Cleared first, so reading into an existing object replaces its colors instead of
            // appending to them.
            SwatchColors.Clear();
            // The count is one byte, so 0 to 255 colors.
            var numCompatiblePalettes = reader.ReadByte();
            for (var i = 0; i < numCompatiblePalettes; i++)
                SwatchColors.Add(reader.ReadColor());

            MagalogKey.ReadITG(reader);
            DSTImageResource2 = reader.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);

            Common.Write(stream);

            writer.Write(DSTImageInstance1);
            writer.Write(PNGImageInstance1);
            writer.Write(U3);
            writer.Write(PrototypeId);

            // The count is stored in one byte to match Read, and the cast keeps only the low 8
            // bits; for example, 256 colors would write a count of 0.
            writer.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
                writer.Write(color);

            MagalogKey.WriteITG(writer);
            writer.Write(DSTImageResource2);
        }
    }
}

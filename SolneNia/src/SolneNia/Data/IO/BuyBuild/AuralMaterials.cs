/*
 * Holds three uint aural material values behind a version number and moves them to and from a
 * stream in one fixed order: version, then material 1, 2 and 3. Each property setter raises a
 * change notification only when the new value differs from the stored one.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class AuralMaterials : Serializable, IVersionResource
    {
        private uint mAuralMaterial3;
        private uint mAuralMaterial2;
        private uint mAuralMaterial1;
        private uint mVersion;

        #region Properties

        public uint AuralMaterial3
        {
            get => mAuralMaterial3;
            set
            {
                if (mAuralMaterial3 == value) return;
                mAuralMaterial3 = value;
                OnPropertyChanged(nameof(AuralMaterial3));
            }
        }

        public uint AuralMaterial2
        {
            get => mAuralMaterial2;
            set
            {
                if (mAuralMaterial2 == value) return;
                mAuralMaterial2 = value;
                OnPropertyChanged(nameof(AuralMaterial2));
            }
        }

        public uint AuralMaterial1
        {
            get => mAuralMaterial1;
            set
            {
                if (mAuralMaterial1 == value) return;
                mAuralMaterial1 = value;
                OnPropertyChanged(nameof(AuralMaterial1));
            }
        }

        public uint Version
        {
            get => mVersion;
            set
            {
                if (mVersion == value) return;
                mVersion = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        #endregion

        /// <summary>
        /// The version is read and checked before any material value is read. The order of the
        /// three reads must match Write exactly, since nothing in the stream marks which value is
        /// which.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(1, 0);
            AuralMaterial1 = r.ReadUInt32();
            AuralMaterial2 = r.ReadUInt32();
            AuralMaterial3 = r.ReadUInt32();
        }

        /// <summary>
        /// Writes the four values in the same order Read consumes them. No version check runs here,
        /// so whatever Version holds is written out as is.
        /// </summary>
        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            w.Write(AuralMaterial1);
            w.Write(AuralMaterial2);
            w.Write(AuralMaterial3);
        }
    }
}

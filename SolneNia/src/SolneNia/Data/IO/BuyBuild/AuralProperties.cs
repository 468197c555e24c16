/*
 * Reads and writes a versioned block of sound settings that opens with a nested AuralMaterials
 * record, followed by fields whose presence depends on Version. Read and Write apply the same
 * version tests in the same order, and those paired conditions are what define each version's
 * layout. The constructor builds a version 3 default with an empty materials record and an empty
 * U1 array, so a fresh instance can be written straight away.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class AuralProperties : Serializable, IVersionResource
    {
        private byte mIsOverrideAmbience;
        private ulong mAmbienceFileInstanceID;
        private uint mAuralAmbientObject;
        private uint mAuralQuality;
        private AuralMaterials mMaterials;
        private uint[] mUnknown1;
        private byte mUnknown2;
        private uint mVersion;

        /// <summary>
        /// Materials must exist before Read, because Read calls into the existing instance rather
        /// than creating one. U1 starts as an empty array so that raising Version above 3 still
        /// leaves an array to write.
        /// </summary>
        public AuralProperties()
        {
            Materials = new AuralMaterials();
            Version = 3;
            U1 = new uint[0];
        }

        #region Properties

        public byte IsOverrideAmbience
        {
            get => mIsOverrideAmbience;
            set
            {
                if (mIsOverrideAmbience == value) return;
                mIsOverrideAmbience = value;
                OnPropertyChanged(nameof(IsOverrideAmbience));
            }
        }

        public ulong AmbienceFileInstanceID
        {
            get => mAmbienceFileInstanceID;
            set
            {
                if (mAmbienceFileInstanceID == value) return;
                mAmbienceFileInstanceID = value;
                OnPropertyChanged(nameof(AmbienceFileInstanceID));
            }
        }

        public uint AuralAmbientObject
        {
            get => mAuralAmbientObject;
            set
            {
                if (mAuralAmbientObject == value) return;
                mAuralAmbientObject = value;
                OnPropertyChanged(nameof(AuralAmbientObject));
            }
        }

        public uint AuralQuality
        {
            get => mAuralQuality;
            set
            {
                if (mAuralQuality == value) return;
                mAuralQuality = value;
                OnPropertyChanged(nameof(AuralQuality));
            }
        }

        public AuralMaterials Materials
        {
            get => mMaterials;
            set
            {
                if (Equals(mMaterials, value)) return;
                mMaterials = value;
                OnPropertyChanged(nameof(Materials));
            }
        }

        public uint[] U1
        {
            get => mUnknown1;
            set
            {
                // Equals on arrays compares references, so assigning a new array with identical
                // contents still counts as a change and raises the notification.
                if (Equals(mUnknown1, value)) return;
                mUnknown1 = value;
                OnPropertyChanged(nameof(U1));
            }
        }

        public byte U2
        {
            get => mUnknown2;
            set
            {
                if (mUnknown2 == value) return;
                mUnknown2 = value;
                OnPropertyChanged(nameof(U2));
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
        /// The nested Materials record reads its own version and three values from the same stream
        /// before this record's version, so it comes first. Versions 0 and 1 then hold only
        /// AuralQuality. Version 2 adds AuralAmbientObject. Version 3 adds AmbienceFileInstanceID
        /// and IsOverrideAmbience. Version 4 omits those two and adds U1, and version 5 adds U2
        /// after U1.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Materials.Read(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(5, 0);
            AuralQuality = r.ReadUInt32();
            if (Version > 1)
                AuralAmbientObject = r.ReadUInt32();
            if (Version == 3)
            {
                AmbienceFileInstanceID = r.ReadUInt64();
                IsOverrideAmbience = r.ReadByte();
            }

            if (Version > 3)
            {
                // The element count is a single byte, so at most 255 entries are read, and the
                // array is replaced rather than resized.
                U1 = new uint[r.ReadByte()];
                for (var i = 0; i < U1.Length; i++)
                    U1[i] = r.ReadUInt32();
            }

            if (Version > 4)
                U2 = r.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            Materials.Write(stream);
            w.Write(Version);
            w.Write(AuralQuality);
            if (Version > 1)
                w.Write(AuralAmbientObject);
            if (Version == 3)
            {
                w.Write(AmbienceFileInstanceID);
                w.Write(IsOverrideAmbience);
            }

            if (Version > 3)
            {
                w.Write((byte)U1.Length);
                foreach (var value in U1)
                    w.Write(value);
            }

            if (Version > 4)
                w.Write(U2);
        }
    }
}

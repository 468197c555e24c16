/*
 * Reads and writes the binary aural block of a catalog record: a versioned set of three material
 * values, followed by sound settings whose fields depend on the stored version number.
 * AuralProperties.Read and Write first hand the same stream to the embedded AuralMaterials, then
 * handle their own fields, so both sides must keep that order. Each type throws on a version newer
 * than it knows and moves only the fields that its version implies.
 */
using System;
using System.IO;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    [ExpandableObject]
    public class AuralMaterials : Serializable
    {
        /// <summary>
        /// Read keeps whatever version it finds up to 1, and Write emits it unchanged, so both 0
        /// and 1 round-trip.
        /// </summary>
        private uint version;
        private uint aural_material_1;
        private uint aural_material_2;
        private uint aural_material_3;

        public uint AuralMaterial3
        {
            get { return aural_material_3; }
            set { aural_material_3 = value; }
        }

        public uint AuralMaterial2
        {
            get { return aural_material_2; }
            set { aural_material_2 = value; }
        }

        public uint AuralMaterial1
        {
            get { return aural_material_1; }
            set { aural_material_1 = value; }
        }

        public uint Version
        {
            get { return version; }
            set { version = value; }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();

            // Versions 0 and 1 share one layout of three 32-bit values; any higher version stops
            // before the material fields are consumed.
            if (Version > 1) throw new Exception("Unknown version of AuralMaterials detected.");

            AuralMaterial1 = reader.ReadUInt32();
            AuralMaterial2 = reader.ReadUInt32();
            AuralMaterial3 = reader.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            // Mirrors Read field for field: the version, then the three values, 16 bytes in all.
            writer.Write(Version);
            writer.Write(aural_material_1);
            writer.Write(aural_material_2);
            writer.Write(aural_material_3);
        }
    }

    [ExpandableObject]
    public class AuralProperties : Serializable
    {
        /// <summary>
        /// Created in the constructor, so Read and Write can call it directly unless a caller
        /// assigns null through Materials.
        /// </summary>
        private AuralMaterials materials;
        private uint version;

        #region Version 1
        private uint aural_quality;
        #endregion

        #region Version 2
        private uint aural_ambient_object;
        #endregion

        #region Version 3
        private ulong ambience_file_instance_id;
        private byte is_override_ambience;
        #endregion
        #region Version 4
        /// <summary>
        /// Present only from version 4 on; a nonzero value means U2 follows in the stream.
        /// </summary>
        private byte u1;
        public uint U2 { get; set; }
        #endregion

        #region Constructors
        public AuralProperties()
        {
            materials = new AuralMaterials();
            // New instances default to version 3, so a fresh object writes the ambience instance
            // ID and override byte but not U1.
            version = 3;
        }
        #endregion

        #region Properties
        public byte IsOverrideAmbience
        {
            get { return is_override_ambience; }
            set { is_override_ambience = value; }
        }

        public ulong AmbienceFileInstanceID
        {
            get { return ambience_file_instance_id; }
            set { ambience_file_instance_id = value; }
        }

        public uint AuralAmbientObject
        {
            get { return aural_ambient_object; }
            set { aural_ambient_object = value; }
        }

        public uint AuralQuality
        {
            get { return aural_quality; }
            set { aural_quality = value; }
        }

        public uint Version
        {
            get { return version; }
            set { version = value; }
        }

        public AuralMaterials Materials
        {
            get { return materials; }
            set { materials = value; }
        }

        public byte U1
        {
            get { return u1; }
            set { u1 = value; }
        }
        #endregion

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            // The materials block comes before this type's own version field, so it has to be
            // consumed before the version is read.
            materials.Read(stream);

            this.Version = reader.ReadUInt32();
            if (Version > 4) throw new Exception("Unknown version of AuralProperties detected.");

            this.AuralQuality = reader.ReadUInt32();

            // Worked layout: version 1 reads only AuralQuality; version 2 adds AuralAmbientObject;
            // version 3 adds the 8-byte instance ID and the 1-byte flag; version 4 skips those two
            // and reads U1, then reads U2 only when U1 is nonzero.
            if (Version > 1) this.AuralAmbientObject = reader.ReadUInt32();

            if (Version == 3)
            {
                this.AmbienceFileInstanceID = reader.ReadUInt64();
                this.IsOverrideAmbience = reader.ReadByte();
            }

            if (version > 3)
            {
                this.u1 = reader.ReadByte();
                if (u1 > 0)
                {
                    U2 = reader.ReadUInt32();
                }
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            materials.Write(stream);

            // Write uses the same version conditions as Read, so a read followed by a write
            // reproduces the layout; changing Version before writing changes which fields are
            // emitted.
            writer.Write(this.version);
            writer.Write(this.AuralQuality);

            if (version > 1) writer.Write(aural_ambient_object);

            if (version == 3)
            {
                writer.Write(ambience_file_instance_id);
                writer.Write(is_override_ambience);
            }

            if (version > 3)
            {
                writer.Write(u1);
                // As in Read, U2 is written only when U1 is nonzero, so with U1 at 0 any value
                // held in U2 is left out.
                if (u1 > 0)
                {
                    writer.Write(U2);
                }
            }
        }
    }
}

/*
 * Reads and writes a sim modifier resource as a fixed header, three resource keys and a counted
 * list of bone entries. ReadData and WriteData walk the same field order, so a change to one must
 * be matched in the other. The constructor creates every key and the flags object up front because
 * ReadData fills fields of those existing objects rather than creating new ones.
 */
using System.Collections.ObjectModel;
using System.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class SimModifierResource : LinkedResource
    {
        /// <summary>
        /// Resource type id used to build the key for the parameterless constructor.
        /// </summary>
        public static uint Type = 0xc5f6763e;

        public SimModifierResource(IResourceKey key)
            : base(key)
        {
            BoneEntries = new ObservableCollection<SimModifierBoneEntry>();
            AgeGenderFlags = new AgeGenderFlags(0);
            BonePoseKey = new ResourceKey();
            DeformerMapShapeKey = new ResourceKey();
            DeformerMapNormalsKey = new ResourceKey();

            // Default for new resources; ReadData overwrites it with the stored value, and the
            // layout read does not depend on it.
            Version = 0x00000070;
        }

        public SimModifierResource()
            : this(new ResourceKey(Type)) {}

        public uint Version { get; set; }
        public AgeGenderFlags AgeGenderFlags { get; set; }
        public uint Region { get; set; }
        public uint LinkTag { get; set; }
        public uint U1 { get; set; }
        public IResourceKey BonePoseKey { get; set; }
        public IResourceKey DeformerMapShapeKey { get; set; }
        public IResourceKey DeformerMapNormalsKey { get; set; }
        public ObservableCollection<SimModifierBoneEntry> BoneEntries { get; set; }

        protected override string Tag
        {
            get { return ""; }
        }

        /// <summary>
        /// The fixed part is 72 bytes: five 32-bit header values (20), three keys of 16 bytes each
        /// stored as instance, type, group (48), and a 32-bit entry count (4). Each entry adds 8
        /// bytes, so two entries make 88 bytes in all.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList references)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            AgeGenderFlags.Value = reader.ReadUInt32();
            Region = reader.ReadUInt32();
            LinkTag = reader.ReadUInt32();
            U1 = reader.ReadUInt32();
            BonePoseKey.Instance = reader.ReadUInt64();
            BonePoseKey.Type = reader.ReadUInt32();
            BonePoseKey.Group = reader.ReadUInt32();
            DeformerMapShapeKey.Instance = reader.ReadUInt64();
            DeformerMapShapeKey.Type = reader.ReadUInt32();
            DeformerMapShapeKey.Group = reader.ReadUInt32();
            DeformerMapNormalsKey.Instance = reader.ReadUInt64();
            DeformerMapNormalsKey.Type = reader.ReadUInt32();
            DeformerMapNormalsKey.Group = reader.ReadUInt32();

            var entryCount = reader.ReadInt32();
            // Clearing first stops a second read from appending to entries from an earlier one; a
            // zero or negative count leaves the list empty.
            BoneEntries.Clear();

            for (var i = 0; i < entryCount; i++)
            {
                var entry = new SimModifierBoneEntry();
                entry.Read(stream);

                BoneEntries.Add(entry);
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);
            writer.Write(AgeGenderFlags.Value);
            writer.Write(Region);
            writer.Write(LinkTag);
            writer.Write(U1);
            writer.Write(BonePoseKey.Instance);
            writer.Write(BonePoseKey.Type);
            writer.Write(BonePoseKey.Group);
            writer.Write(DeformerMapShapeKey.Instance);
            writer.Write(DeformerMapShapeKey.Type);
            writer.Write(DeformerMapShapeKey.Group);
            writer.Write(DeformerMapNormalsKey.Instance);
            writer.Write(DeformerMapNormalsKey.Type);
            writer.Write(DeformerMapNormalsKey.Group);

            // Written as a 32-bit signed count to match the ReadInt32 that ReadData expects before
            // the entries.
            writer.Write(BoneEntries.Count);

            foreach (SimModifierBoneEntry entry in BoneEntries) {
                entry.Write(stream);
            }
        }
    }
}

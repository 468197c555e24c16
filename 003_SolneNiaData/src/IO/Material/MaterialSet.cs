/*
 * Reads and writes an MTST material set. The set holds a version, a name hash, a default material
 * value and a count, followed by that many MaterialSetEntry records. Each entry encodes its own
 * material link through the reference list. Both directions handle the entries in list order and
 * pass the same references object to each one.
 */
#region

using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;

#endregion

namespace SolneNia.Data.IO.Material
{
    public class MaterialSet : LinkedResource
    {
        public static uint Type = 0x02019972;

        private uint version;
        private uint name_hash;
        private uint default_material;
        private List<MaterialSetEntry> entries;

        public MaterialSet(IResourceKey key) : base(key)
        {
            // New sets default to version 768.
            version = (uint) 768;
            entries = new List<MaterialSetEntry>();
        }

        public MaterialSet() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public uint NameHash
        {
            get { return name_hash; }
            set
            {
                if (value == name_hash) return;
                name_hash = value;
                OnPropertyChanged("NameHash");
            }
        }
        
        public uint DefaultMaterial
        {
            get { return default_material; }
            set
            {
                if (value == default_material) return;
                default_material = value;
                OnPropertyChanged("DefaultMaterial");
            }
        }

        public List<MaterialSetEntry> Entries
        {
            get { return entries; }
            set
            {
                if (Equals(value, entries)) return;
                entries = value;
                OnPropertyChanged("Entries");
            }
        }

        protected override string Tag { get { return "MTST"; } }
        
        public override void WriteData(Stream stream, IReferenceList references)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            WriteTag(stream);
            s.Write(version);
            s.Write(name_hash);
            s.Write(default_material);
            s.Write(entries.Count);
            // Each entry writes 12 bytes: a block index, a state id and a variant id.
            foreach (var e in entries)
            {
                e.Write(stream, references);
            }

        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = s.ReadUInt32();
            name_hash = s.ReadUInt32();
            default_material = s.ReadUInt32();
            // A zero or negative count leaves the list empty. The list is replaced with a new one
            // rather than appended to.
            int count = s.ReadInt32();
            entries = new List<MaterialSetEntry>();
            for (int i = 0; i < count; i++)
            {
                var e = new MaterialSetEntry();
                e.Read(stream, references);
                entries.Add(e);
            }
        }
    }
}

/*
 * Holds a material set resource: a name hash, a default material value, a version and a list of
 * MaterialSetEntry items. Writing emits the tag, version, name hash, default material and entry
 * count, then each entry in variant order. Reading mirrors this layout and rebuilds the list, with
 * each entry parsing its own bytes from the shared stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

// ReSharper disable InconsistentNaming

namespace SolneNia.Data.IO.Material
{
    public class MaterialSet : LinkedResource, IVersionResource
    {
        public new static uint Type = 0x2019972;
        private uint m_nameHash;
        private uint m_defaultMaterial;
        private List<MaterialSetEntry> entries = new List<MaterialSetEntry>();
        /// <summary>
        /// Starts at 0x300, the same value ReadData checks against.
        /// </summary>
        private uint version = 0x300;

        public MaterialSet(IResourceKey key) : base(key)
        {
        }

        public MaterialSet() : this(new ResourceKey(Type))
        {
        }

        public uint NameHash
        {
            get => m_nameHash;
            set
            {
                if (m_nameHash == value)
                {
                    return;
                }

                m_nameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(NameHash));
            }
        }

        public uint DefaultMaterial
        {
            get => m_defaultMaterial;
            set
            {
                if (m_defaultMaterial == value)
                {
                    return;
                }

                m_defaultMaterial = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DefaultMaterial));
            }
        }

        public List<MaterialSetEntry> Entries
        {
            get => entries;
            set
            {
                // Lists compare by reference, so any new list instance is stored and marks the set
                // changed.
                if (Equals(entries, value))
                {
                    return;
                }

                entries = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Entries));
            }
        }

        protected override string Tag => "MTST";

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            s.Write(Version);
            s.Write(NameHash);
            s.Write(DefaultMaterial);
            // The count is written before sorting; sorting does not change how many entries there
            // are, so the count still matches.
            s.Write(Entries.Count);
            // Entries are written ordered by VariantId, then StateId. SortVariants assigns a new
            // list through the Entries setter, so every write also sets IsChanged.
            SortVariants();

            foreach (var entry in Entries)
            {
                entry.Write(stream, references);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            // Values read go through the property setters, so loading raises notifications and
            // sets IsChanged.
            Version = s.ReadUInt32();
            this.CheckVersion(0x300);
            NameHash = s.ReadUInt32();
            DefaultMaterial = s.ReadUInt32();
            var variantsCount = s.ReadInt32();
            // Replaces the list rather than appending to it, so any earlier entries are discarded.
            Entries = new List<MaterialSetEntry>();

            for (var i = 0; i < variantsCount; i++)
            {
                var variant = new MaterialSetEntry();
                variant.Read(stream, references);
                Entries.Add(variant);
            }
        }

        public void SortVariants()
        {
            // OrderBy is a stable sort, so entries with the same VariantId and StateId keep their
            // relative order.
            Entries = Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();
        }
    }
}

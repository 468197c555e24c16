/*
 * Holds a model's main bounding box, any extra boxes, five unnamed uints and a list of LOD
 * entries, and converts them to and from a tagged block. The stored order is tag, version, LOD
 * count, main box, the five uints, the extra boxes, then the LOD entries; the extra boxes carry no
 * count and are recovered from the bytes left before the entries. Entries are read and written
 * with the shared reference list, and RenderableMeshes draws its meshes from the first entry whose
 * linked resource is a ModelLOD.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class Model : LinkedResource, IMesh
    {
        public static uint Type = 0x1661233;
        private uint version;
        private BoundingBox bounds;
        private List<BoundingBox> extra_bounds;
        private uint fade_type;
        private float custom_fade_distance;
        private List<ModelLODEntry> lods;
        private uint u1, u2, u3, u4, u5;

        public Model(IResourceKey key) : base(key)
        {
            bounds = new BoundingBox();
            extra_bounds = new List<BoundingBox>();
            lods = new List<ModelLODEntry>();
            // New models start at version 0x300 and are written with it unless Version is changed.
            version = 0x300;
        }

        public Model() : this(new ResourceKey(Type))
        {
        }

        public uint Version {
            get { return version; }
            set {
                if (value == version) return;
                version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        [ExpandableObject]
        public BoundingBox Bounds {
            get { return bounds; }
            set {
                if (Equals(value, bounds)) return;
                bounds = value;
                OnPropertyChanged(nameof(Bounds));
            }
        }

        public List<BoundingBox> ExtraBounds {
            get { return extra_bounds; }
            set {
                if (Equals(value, extra_bounds)) return;
                extra_bounds = value;
                OnPropertyChanged(nameof(ExtraBounds));
            }
        }

        public uint FadeType {
            get { return fade_type; }
            set {
                if (value == fade_type) return;
                fade_type = value;
                OnPropertyChanged(nameof(FadeType));
            }
        }

        public float CustomFadeDistance {
            get { return custom_fade_distance; }
            set {
                if (value.Equals(custom_fade_distance)) return;
                custom_fade_distance = value;
                OnPropertyChanged(nameof(CustomFadeDistance));
            }
        }

        public List<ModelLODEntry> Lods {
            get { return lods; }
            set {
                if (Equals(value, lods)) return;
                lods = value;
                OnPropertyChanged(nameof(Lods));
            }
        }

        protected override string Tag => "MODL";

        /// <summary>
        /// Unlike the other setters, U1 to U5 raise a notification even when the value is
        /// unchanged.
        /// </summary>
        public uint U1 {
            get { return u1; }
            set {
                u1 = value;
                OnPropertyChanged("U1");
            }
        }

        public uint U2 {
            get { return u2; }
            set {
                u2 = value;
                OnPropertyChanged("U2");
            }
        }

        public uint U3 {
            get { return u3; }
            set {
                u3 = value;
                OnPropertyChanged("U3");
            }
        }

        public uint U4 {
            get { return u4; }
            set {
                u4 = value;
                OnPropertyChanged("U4");
            }
        }

        public uint U5 {
            get { return u5; }
            set {
                u5 = value;
                OnPropertyChanged("U5");
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            f_Writer.Write(version);
            // The LOD count goes before the bounds while the entries themselves go last; ReadData
            // needs that trailing position to tell how many extra boxes lie before them.
            f_Writer.Write(lods.Count);
            bounds.Write(stream);

            f_Writer.Write(u1);
            f_Writer.Write(u2);
            f_Writer.Write(u3);
            f_Writer.Write(u4);
            f_Writer.Write(u5);

            // No count is written for the extra bounds; ReadData takes them from the bytes the block
            // holds beyond the LOD entries.
            foreach (var x in extra_bounds) {
                x.Write(stream);
            }

            foreach (var x in lods) {
                // Entries get the same reference list ReadData passes when reading them back.
                x.Write(stream, references);
            }
        }

        /// <summary>
        /// Extra bounds have no stored count: they fill the bytes the block holds beyond the LOD
        /// entries (20 bytes each), one 24-byte box at a time.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            version = f_Reader.ReadUInt32();
            // The count is read here, well before the entries, and drives both the extra-box loop
            // and the entry loop.
            int num_lods = f_Reader.ReadInt32();
            bounds.Read(stream);

            u1 = f_Reader.ReadUInt32();
            u2 = f_Reader.ReadUInt32();
            u3 = f_Reader.ReadUInt32();
            u4 = f_Reader.ReadUInt32();
            u5 = f_Reader.ReadUInt32();

            extra_bounds = new List<BoundingBox>();
            // With 2 LOD entries and 88 bytes left, a box is read at 88 and at 64 remaining and
            // the loop stops at 40, leaving two boxes; Max treats a negative count as 0.
            while (stream.Length - stream.Position > System.Math.Max(num_lods, 0) * 20L) {
                var box = new BoundingBox();
                box.Read(stream);
                extra_bounds.Add(box);
            }

            lods = new List<ModelLODEntry>();
            // A negative count reads no entries.
            for (int i = 0; i < num_lods; i++) {
                var lod = new ModelLODEntry();
                lod.Read(stream, references);
                lods.Add(lod);
            }
        }
        /// <summary>
        /// Only the first entry in list order whose linked resource is a ModelLOD is used; entries
        /// resolving to anything else are skipped, and with none the result is empty.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<MeshData> RenderableMeshes =>
            lods.Where(x => x.Model.Resource is ModelLOD)
                .Select(x => x.Model.Resource)
                .Cast<ModelLOD>()
                .FirstOrDefault()
                ?.RenderableMeshes ?? Enumerable.Empty<MeshData>();
    }
}

/*
 * Represents a model resource tagged MODL: overall bounds, a run of extra bounding boxes, five raw
 * words and a list of LOD entries. ReadData parses a fixed header, reads extra boxes for as long
 * as more bytes remain than the LOD entries need, then reads the entries; WriteData emits the same
 * sequence from the in-memory lists. RenderableMeshes exposes the meshes of the first entry that
 * resolves to a ModelLOD. Every setter sets IsChanged, and the constructor starts at version 0x300
 * with empty lists.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class Model : LinkedResource, IMesh, IVersionResource
    {
        public static uint Type = 0x1661233;

        public BoundingBox Bounds
        {
            get => _Bounds;
            set
            {
                if (Equals(_Bounds, value))
                    return;

                _Bounds = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Bounds));
            }
        }

        /// <summary>
        /// Its length is not stored; ReadData rebuilds it from the remaining stream length, so any
        /// trailing bytes after the LOD entries would be read as extra boxes.
        /// </summary>
        public List<BoundingBox> ExtraBounds
        {
            get => _ExtraBounds;
            set
            {
                if (Equals(_ExtraBounds, value))
                    return;

                _ExtraBounds = value;
                IsChanged = true;

                OnPropertyChanged(nameof(ExtraBounds));
            }

        }

        public uint FadeType
        {
            get => _FadeType;
            set
            {
                if (_FadeType == value)
                    return;

                _FadeType = value;
                IsChanged = true;

                OnPropertyChanged(nameof(FadeType));
            }
        }

        public float CustomFadeDistance
        {
            get => _CustomFadeDistance;
            set
            {
                if (_CustomFadeDistance == value)
                    return;

                _CustomFadeDistance = value;
                IsChanged = true;

                OnPropertyChanged(nameof(CustomFadeDistance));
            }
        }

        /// <summary>
        /// Replacing the list also announces RenderableMeshes, which derives from it; adding to the
        /// current list in place raises neither notification.
        /// </summary>
        public List<ModelLODEntry> Lods
        {
            get => _Lods;
            set
            {
                if (Equals(_Lods, value))
                    return;

                _Lods = value;
                IsChanged = true;

                OnPropertyChanged(nameof(RenderableMeshes));
                OnPropertyChanged(nameof(Lods));
            }
        }

        protected override string Tag
        {
            get => "MODL";
        }

        public uint U1
        {
            get => _U1;
            set
            {
                if (_U1 == value)
                    return;

                _U1 = value;
                IsChanged = true;

                OnPropertyChanged(nameof(U1));
            }
        }

        public uint U2
        {
            get => _U2;
            set
            {
                if (_U2 == value)
                    return;

                _U2 = value;
                IsChanged = true;

                OnPropertyChanged(nameof(U2));
            }
        }

        public uint U3
        {
            get => _U3;
            set
            {
                if (_U3 == value)
                    return;

                _U3 = value;
                IsChanged = true;

                OnPropertyChanged(nameof(U3));
            }
        }

        public uint U4
        {
            get => _U4;
            set
            {
                if (_U4 == value)
                    return;

                _U4 = value;
                IsChanged = true;

                OnPropertyChanged(nameof(U4));
            }
        }

        public uint U5
        {
            get => _U5;
            set
            {
                if (_U5 == value)
                    return;

                _U5 = value;
                IsChanged = true;

                OnPropertyChanged(nameof(U5));
            }
        }

        /// <summary>
        /// Recomputed on each read: takes the first entry whose Model.Resource is a ModelLOD, where
        /// a null resource fails the is test, and returns its meshes. With no such entry, or when
        /// those meshes are null, it yields an empty sequence instead of null.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public IEnumerable<MeshData> RenderableMeshes
        {
            get => Lods.Where(x => x.Model.Resource is ModelLOD).Select(x => x.Model.Resource).Cast<ModelLOD>().FirstOrDefault()?.RenderableMeshes ?? Enumerable.Empty<MeshData>();
        }

        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version == value)
                    return;
                _Version = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Version));
            }
        }

        private BoundingBox _Bounds;
        private List<BoundingBox> _ExtraBounds;
        private uint _FadeType;
        private float _CustomFadeDistance;
        private List<ModelLODEntry> _Lods;
        private uint _U1;
        private uint _U2;
        private uint _U3;
        private uint _U4;
        private uint _U5;
        private uint _Version;

        /// <summary>
        /// Version 0x300 matches the value ReadData hands to CheckVersion.
        /// </summary>
        public Model(IResourceKey key) : base(key)
        {
            Bounds = new BoundingBox();
            ExtraBounds = new List<BoundingBox>();
            Lods = new List<ModelLODEntry>();
            Version = 0x300;
        }

        public Model() : this(new ResourceKey(Type))
        {

        }

        /// <summary>
        /// Writes in the order ReadData reads: tag, version, entry count, bounds, U1 to U5, extra
        /// boxes, then entries.
        /// </summary>
        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            WriteTag(stream);

            wrapper.Write(Version);
            wrapper.Write(Lods.Count);
            Bounds.Write(stream);
            wrapper.Write(U1);
            wrapper.Write(U2);
            wrapper.Write(U3);
            wrapper.Write(U4);
            wrapper.Write(U5);

            foreach (var bounds in ExtraBounds)
                bounds.Write(stream);

            foreach (var model in Lods)
                model.Write(stream, references);
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            ReadTag(stream);

            Version = wrapper.ReadUInt32();
            // Runs after Version is assigned, so it sees the value just read.
            this.CheckVersion(0x300, 0);
            // Read as signed; Math.Max below keeps a negative count from reserving negative bytes,
            // and the for loop then reads no entries.
            int count = wrapper.ReadInt32();
            Bounds.Read(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt32();

            // No count is stored for the extra bounds: they fill the bytes the block holds beyond
            // the LOD entries (20 bytes each), one 24-byte box at a time.
            ExtraBounds = new List<BoundingBox>();
            // With 2 entries 40 bytes are reserved: if 88 remain after U5, two boxes are read (88
            // to 64 to 40) and the loop stops with exactly 40 left.
            while (stream.Length - stream.Position > Math.Max(count, 0) * 20L)
            {
                var bounds = new BoundingBox();
                bounds.Read(stream);

                ExtraBounds.Add(bounds);
            }

            // Entries are read after all boxes, in stored order, each handed the same reference
            // list.
            Lods = new List<ModelLODEntry>();

            for (int i = 0; i < count; i++)
            {
                var model = new ModelLODEntry();
                model.Read(stream, references);

                Lods.Add(model);
            }
        }
    }
}

/*
 * Loads, saves and rebuilds a trim resource: a versioned list of profile points, a material set
 * key and an optional footprint with a thickness and a height range. TrimResource.Read checks the
 * tag, reads the version and then the items. Each TrimItem consults its owning resource's version
 * to decide how many floats it has, so Version must be set before any item is read or written.
 * UpdateFromMesh replaces the items with the profile taken from a mesh.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class TrimItem : Serializable
    {
        /// <summary>
        /// This back reference is what lets an item see the owning resource's Version during Read
        /// and Write.
        /// </summary>
        private TrimResource trim;
        public TrimItem(TrimResource trim)
        {
            this.trim = trim;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public float V { get; set; }

        public float MappingMode { get; set; }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            X = reader.ReadFloat();
            Y = reader.ReadFloat();
            V = reader.ReadFloat();
            // Version 3 items hold three floats (12 bytes) and have no MappingMode; items of any
            // other version hold four.
            if (trim.Version != 3)
            {
                MappingMode = reader.ReadFloat();
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(X);
            writer.Write(Y);
            writer.Write(V);
            if (trim.Version != 3)
            {
                writer.Write(MappingMode);
            }
        }
    }

    public class TrimResource : PackedResource
    {
        public static uint Type = 0x76919C4Cu;

        public TrimResource(IResourceKey key)
            : base(key)
        {
            // Items and MaterialSet start non-null, because Read clears Items and fills
            // MaterialSet's fields in place.
            Items = new ObservableCollection<TrimItem>();
            MaterialSet = new ResourceKey();
        }

        public TrimResource()
            : this(new ResourceKey(Type))
        {
        }

        public uint Version { get; set; }

        public ObservableCollection<TrimItem> Items { get; set; }

        public IResourceKey MaterialSet { get; set; }

        public bool HasFootprint { get; set; }

        public float FootprintThickness { get; set; }

        public float FootprintMinHeight { get; set; }

        public float FootprintMaxHeight { get; set; }

        /// <summary>
        /// Takes the trim's profile from an imported mesh: the points of its cross-section at the
        /// start of the run (lowest Z), each with its texture V, in the mesh's vertex order. No
        /// mesh leaves the items as they are.
        /// </summary>
        public void UpdateFromMesh(Core.Geometry.MeshData mesh)
        {
            // A null or empty mesh returns before Items is cleared.
            if (mesh?.Verts == null || mesh.Verts.Length == 0) return;
            var start = mesh.Verts.Min(x => x.Position[2]);
            Items.Clear();
            // Vertices must equal the minimum Z exactly, and for each repeated X/Y pair only the
            // first is kept. V is the second component of the first UV set, or 0 if there is none.
            // For example, vertices at Z=0 with (1,2), (1,2), (3,4) plus others at Z=5 give two
            // items.
            foreach (var v in mesh.Verts.Where(x => x.Position[2] == start).GroupBy(x => (x.Position[0], x.Position[1])).Select(x => x.First()))
                Items.Add(new TrimItem(this) { X = v.Position[0], Y = v.Position[1], V = v.UV?.FirstOrDefault()?[1] ?? 0 });
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            // The first four bytes must be the ASCII tag "TRIM"; any other value throws before
            // anything else is read.
            var tag = Encoding.ASCII.GetString(reader.ReadBytes(4));
            if (tag != "TRIM")
            {
                throw new InvalidDataException("Trim resource has an invalid file identifier.");
            }
            Version = reader.ReadUInt32();
            // The item count is read as a four-byte value, and each item's size depends on the
            // Version just read.
            var size = reader.ReadUInt32();
            Items.Clear();
            for (int i = 0; i < size; i++)
            {
                var item = new TrimItem(this);
                item.Read(stream);
                Items.Add(item);
            }

            MaterialSet.Instance = reader.ReadUInt64();
            MaterialSet.Type = reader.ReadUInt32();
            MaterialSet.Group = reader.ReadUInt32();

            // Any non-zero byte means a footprint is present. The three footprint floats exist in
            // the stream only in that case.
            HasFootprint = reader.ReadByte() > 0;
            if (HasFootprint)
            {
                FootprintThickness = reader.ReadFloat();
                FootprintMinHeight = reader.ReadFloat();
                FootprintMaxHeight = reader.ReadFloat();
            }
            // In debug builds, this checks that the whole stream was consumed.
            Debug.Assert(stream.Position == stream.Length);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Encoding.ASCII.GetBytes("TRIM"));
            writer.Write(Version);
            writer.Write(Items.Count);
            foreach (var item in Items)
            {
                item.Write(stream);
            }

            writer.Write(MaterialSet.Instance);
            writer.Write(MaterialSet.Type);
            writer.Write(MaterialSet.Group);

            // The footprint flag is written as 1 or 0, and the footprint floats follow only when
            // it is set, mirroring Read.
            writer.Write((byte)(HasFootprint ? 1 : 0));
            if (HasFootprint)
            {
                writer.Write(FootprintThickness);
                writer.Write(FootprintMinHeight);
                writer.Write(FootprintMaxHeight);
            }
        }
    }
}

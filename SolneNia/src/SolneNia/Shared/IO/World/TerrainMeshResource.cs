/*
 * Reads and writes a versioned terrain mesh in a fixed binary layout. The layout is a header of
 * version and counts, the overall bounds, packed 16-bit vertices and 16-bit indices, then a list
 * of render passes, each with its own bounds, flags, layer bytes and 32-bit triangle values. Read
 * and Write walk the same field order, so the two must change together. The top-level setters mark
 * the resource as changed and raise a property event, while the nested MeshBounds and Pass types
 * only raise the event. RenderableMeshes turns the stored values into one MeshData by summing
 * vertices and indices as running totals.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Shared.IO.World;

public class TerrainMeshResource : PackedResource, IVersionResource, IMesh
{
    /// <summary>
    /// Resource type id that the parameterless constructor uses to build the key.
    /// </summary>
    public static uint Type = 0xAE39399F;

    /// <summary>
    /// Starts at version 0x200, the value Read passes to its version check, with empty lists and
    /// bounds whose six fields are all zero.
    /// </summary>
    public TerrainMeshResource(IResourceKey key) : base(key)
    {
        Bounds = new MeshBounds();
        Version = 0x200;
        Indices = new List<short>();
        Vertices = new List<TerrainVertex>();
        Passes = new List<Pass>();
    }

    public TerrainMeshResource() : this(new ResourceKey(Type))
    {
    }

    private List<TerrainVertex> vertices;
    public List<TerrainVertex> Vertices
    {
        get => vertices;
        set
        {
            // Lists compare by reference here, so assigning the same list instance is ignored, and
            // adding or removing items in place neither sets IsChanged nor raises the event.
            if (Equals(vertices, value))
                return;
            vertices = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Vertices));
        }
    }

    private List<short> indices;
    public List<short> Indices
    {
        get => indices;
        set
        {
            if (Equals(indices, value))
                return;
            indices = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Indices));
        }
    }

    private uint layerindexcount;
    public uint LayerIndexCount
    {
        get => layerindexcount;
        set
        {
            if (layerindexcount == value)
            {
                return;
            }
            layerindexcount = value;
            IsChanged = true;
            OnPropertyChanged(nameof(LayerIndexCount));
        }
    }

    private MeshBounds bounds;
    public MeshBounds Bounds
    {
        get => bounds;
        set
        {
            if (Equals(bounds, value))
                return;
            bounds = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Bounds));
        }
    }

    /// <summary>
    /// Get-only, so Read clears and refills this same list rather than replacing it.
    /// </summary>
    public List<Pass> Passes { get; }

    /// <summary>
    /// Built lazily on each enumeration, and yields exactly one MeshData.
    /// </summary>
    public IEnumerable<MeshData> RenderableMeshes
    {
        get
        {
            var meshData = new MeshData();
            // Accumulator: each stored vertex is an offset from the previous one, so stored
            // (10,0,0) then (2,0,0) give positions (10,0,0) and (12,0,0); MorphY is summed too but
            // is not placed in the output.
            var local = new TerrainVertex();

            var vertData = new List<Vertex>();

            foreach (var v in Vertices)
            {
                local.Add(v);
                var item = new Vertex();
                item.Position = new float[3] { local.X, local.Y, local.Z };
                vertData.Add(item);
            }

            meshData.Verts = vertData.ToArray();

            // Indices are also running sums, widened to int, so stored 3, 1, -2 become 3, 4, 2.
            int total = 0;
            var indData = new List<int>(Indices.Count);
            foreach (var i in Indices)
            {
                total += i;
                indData.Add(total);
            }

            meshData.Indices = indData.ToArray();
            yield return meshData;
        }
    }

    private uint version;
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

    public override void Read(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        Version = bw.ReadUInt32();
        // Version is assigned before the check so that the check on this resource sees the value
        // just read.
        this.CheckVersion(0x200, 0);

        // All four counts come before the bounds and the data, so each loop below knows its length
        // up front.
        var vertexcount = bw.ReadUInt32();
        var indicescount = bw.ReadUInt32();

        LayerIndexCount = bw.ReadUInt32();

        var passcount = bw.ReadUInt32();

        // Bounds is filled in place from the same stream, which moves the position past its six
        // 16-bit values.
        Bounds.Read(stream);

        Vertices.Clear();
        for (int i = 0; i < vertexcount; i++)
        {
            // Each vertex is four signed 16-bit values in X, Y, Z, MorphY order, matching Write.
            Vertices.Add(new TerrainVertex
            {
                X = bw.ReadInt16(),
                Y = bw.ReadInt16(),
                Z = bw.ReadInt16(),
                MorphY = bw.ReadInt16(),
            });
        }

        Indices.Clear();
        for (int i = 0; i < indicescount; i++)
        {
            Indices.Add(bw.ReadInt16());
        }

        Passes.Clear();
        // Each Pass reads its own variable-length block, so passes have to be read one after
        // another in order.
        for (int i = 0; i < passcount; i++)
        {
            var item = new Pass();
            item.Read(stream);
            Passes.Add(item);
        }
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(Version);
        // Field order must mirror Read exactly: version, vertex count, index count,
        // LayerIndexCount, pass count, bounds, then the data.
        bw.Write(Vertices.Count);
        bw.Write(Indices.Count);

        bw.Write(LayerIndexCount);

        bw.Write(Passes.Count);

        Bounds.Write(stream);

        foreach (var i in Vertices)
        {
            bw.Write(i.X);
            bw.Write(i.Y);
            bw.Write(i.Z);
            bw.Write(i.MorphY);
        }

        foreach (var i in Indices)
        {
            bw.Write(i);
        }

        foreach (var i in Passes)
        {
            i.Write(stream);
        }
    }

    /// <summary>
    /// Six unsigned 16-bit values, the three Min fields then the three Max fields, read and written
    /// in that order; its setters raise the event but do not set IsChanged.
    /// </summary>
    public class MeshBounds : Serializable
    {
        private ushort minx;
        public ushort MinX
        {
            get => minx;
            set
            {
                if (minx == value)
                    return;
                minx = value;
                OnPropertyChanged(nameof(MinX));
            }
        }

        private ushort miny;
        public ushort MinY
        {
            get => miny;
            set
            {
                if (miny == value)
                    return;
                miny = value;
                OnPropertyChanged(nameof(MinY));
            }
        }

        private ushort minz;
        public ushort MinZ
        {
            get => minz;
            set
            {
                if (minz == value)
                    return;
                minz = value;
                OnPropertyChanged(nameof(MinZ));
            }
        }

        private ushort maxx;
        public ushort MaxX
        {
            get => maxx;
            set
            {
                if (maxx == value)
                    return;
                maxx = value;
                OnPropertyChanged(nameof(MaxX));
            }
        }

        private ushort maxy;
        public ushort MaxY
        {
            get => maxy;
            set
            {
                if (maxy == value)
                    return;
                maxy = value;
                OnPropertyChanged(nameof(MaxY));
            }
        }

        private ushort maxz;
        public ushort MaxZ
        {
            get => maxz;
            set
            {
                if (maxz == value)
                    return;
                maxz = value;
                OnPropertyChanged(nameof(MaxZ));
            }
        }

        public override void Read(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            MinX = bw.ReadUInt16();
            MinY = bw.ReadUInt16();
            MinZ = bw.ReadUInt16();

            MaxX = bw.ReadUInt16();
            MaxY = bw.ReadUInt16();
            MaxZ = bw.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(MinX);
            bw.Write(MinY);
            bw.Write(MinZ);

            bw.Write(MaxX);
            bw.Write(MaxY);
            bw.Write(MaxZ);
        }
    }

    /// <summary>
    /// One render pass: bounds, two flag bytes, a byte-counted list of layer bytes and a
    /// uint-counted list of 32-bit triangle values; like MeshBounds, it does not set IsChanged.
    /// </summary>
    public class Pass : Serializable
    {
        public Pass()
        {
            Bounds = new MeshBounds();
            Layers = new List<byte>();
            Triangles = new List<uint>();
        }

        private MeshBounds bounds;
        public MeshBounds Bounds
        {
            get => bounds;
            set
            {
                if (Equals(bounds, value))
                    return;
                bounds = value;
                OnPropertyChanged(nameof(Bounds));
            }
        }

        private byte isopaque;
        public byte IsOpaque
        {
            get => isopaque;
            set
            {
                if (isopaque == value)
                    return;
                isopaque = value;
                OnPropertyChanged(nameof(IsOpaque));
            }
        }

        private byte islingting;
        public byte IsLigting
        {
            get => islingting;
            set
            {
                if (islingting == value)
                    return;
                islingting = value;
                OnPropertyChanged(nameof(IsLigting));
            }
        }

        private List<byte> layers;
        public List<byte> Layers
        {
            get => layers;
            set
            {
                if (Equals(layers, value))
                    return;
                layers = value;
                OnPropertyChanged(nameof(Layers));
            }
        }

        private List<uint> triangles;
        public List<uint> Triangles
        {
            get => triangles;
            set
            {
                if (Equals(triangles, value))
                    return;
                triangles = value;
                OnPropertyChanged(nameof(Triangles));
            }
        }

        public override void Read(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            Bounds.Read(stream);
            IsOpaque = bw.ReadByte();
            IsLigting = bw.ReadByte();

            // The layer count is one byte, so at most 255 layers round-trip.
            var layercount = bw.ReadByte();

            Layers.Clear();
            for (int i = 0; i < layercount; i++)
            {
                Layers.Add(bw.ReadByte());
            }

            // The triangle count is a full uint, unlike the layer count.
            var trianglecount = bw.ReadUInt32();
            Triangles.Clear();
            for (int i = 0; i < trianglecount; i++)
            {
                Triangles.Add(bw.ReadUInt32());
            }
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            Bounds.Write(stream);
            bw.Write(IsOpaque);
            bw.Write(IsLigting);

            // The count byte precedes the raw layer bytes, which is the layout Read expects.
            bw.Write((byte)Layers.Count);
            bw.Write(Layers.ToArray());

            // Triangles.Count is written as an int where Read takes a uint, and then each value
            // follows.
            bw.Write(Triangles.Count);
            foreach (var i in Triangles)
            {
                bw.Write(i);
            }
        }
    }

    /// <summary>
    /// Plain mutable holder for four signed 16-bit components; RenderableMeshes uses one instance
    /// as a running sum.
    /// </summary>
    public class TerrainVertex
    {
        public short X { get; set; }
        public short Y { get; set; }
        public short Z { get; set; }
        public short MorphY { get; set; }

        /// <summary>
        /// Adds each component in place; short addition narrows back to 16 bits, so large sums wrap
        /// in an unchecked context.
        /// </summary>
        public void Add(TerrainVertex other)
        {
            X += other.X;
            Y += other.Y;
            Z += other.Z;
            MorphY += other.MorphY;
        }
    }
}

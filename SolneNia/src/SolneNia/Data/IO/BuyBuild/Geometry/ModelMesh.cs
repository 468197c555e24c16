/*
 * Holds one mesh section of a model resource. It keeps links to the material, vertex format,
 * vertex and index buffers, skin controller and scale offsets, along with draw ranges, bounds,
 * bone hashes and mirror-plane data. Read parses a length-prefixed binary block and resolves each
 * stored integer block index into a resource link through the reference list. Write emits the same
 * layout and patches the length prefix at the end. Setters raise change notifications only when
 * the value differs, and some also notify derived properties. RenderableMeshes, UpdateMirrorPlane
 * and ShaderName resolve the linked resources at call time, so the links must be filled, usually
 * by Read, before use.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using System.ComponentModel;
using System.Numerics;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.BuyBuild.Geometry;

public class ModelMesh : LinkedResourcePart, IMesh
{
    /// <summary>
    /// UVScales falls back to the reciprocal of this value, so a stored value of 32767 scaled by
    /// 1/32767 comes out as 1.0.
    /// </summary>
    private const float kPosScalar = 32767.0f;

    /// <summary>
    /// Read compares this version with 0x206 to decide whether extra per-bone boxes follow, and may
    /// raise it to 0x206. Write uses it to decide whether to emit them.
    /// </summary>
    private uint version;

    #region s4pi properties
    /// <summary>
    /// Holds one box per bone when the extra-bounds flag is set and the version is at least 0x206.
    /// Write pads missing entries with new boxes.
    /// </summary>
    private List<BoundingBox> extra_bounds = new();
    private uint name;
    private ResourceLink material = new();
    private ResourceLink vertex_format = new();
    private ResourceLink vertex_buffer = new();
    private ResourceLink index_buffer = new();
    private ModelPrimitiveType type;
    private MeshFlagStructure flags = new(0);
    private uint stream_offset;
    private int start_vertex;
    private int start_index;
    private int min_vertex_index;
    private int vertex_count;
    private int primitive_count;
    private BoundingBox bounds = new();
    private ResourceLink skin_controller = new();
    private List<ModelBoneReference> bone_references = new();
    /// <summary>
    /// Unlike the other links, this one starts as null until it is assigned or read.
    /// </summary>
    private ResourceLink scale_offsets;
    private List<GeometryState> geometry_states = new();
    private uint parent_name_hash;
    private Vector3 mirror_plane_normal;
    private float mirror_plane_offset;
    private uint sort_order_hint;
    #endregion

    public ModelMesh(uint version)
    {
        this.version = version;
    }

    /// <summary>
    /// 额外的包围盒。
    /// </summary>
    public List<BoundingBox> ExtraBounds
    {
        get => extra_bounds;
        set
        {
            // Equals on lists compares references. Assigning the same list instance raises no
            // event, but a different list with equal contents does.
            if (Equals(extra_bounds, value)) return;
            extra_bounds = value;
            OnPropertyChanged("ExtraBounds");
        }
    }

    /// <summary>
    /// 模型名称HashID。
    /// </summary>
    public uint Name
    {
        get => name;
        set
        {
            if (name == value) return;
            name = value;
            OnPropertyChanged("Name");
        }
    }

    /// <summary>
    /// 采用的材质资源句柄。
    /// </summary>
    public ResourceLink Material
    {
        get => material;
        set
        {
            if (Equals(material, value)) return;
            material = value;
            // UVScales is derived from the linked material, so bindings on it are told to refresh
            // as well.
            OnPropertyChanged("UVScales");
            OnPropertyChanged("Material");
        }
    }

    /// <summary>
    /// 顶点格式句柄。
    /// </summary>
    public ResourceLink VertexFormat
    {
        get => vertex_format;
        set
        {
            if (Equals(vertex_format, value)) return;
            vertex_format = value;
            OnPropertyChanged("VertexFormat");
        }
    }

    /// <summary>
    /// 顶点缓冲区句柄。
    /// </summary>
    public ResourceLink VertexBuffer
    {
        get => vertex_buffer;
        set
        {
            if (Equals(vertex_buffer, value)) return;
            vertex_buffer = value;
            // RenderableMeshes reads through both buffer links, so changing either buffer also
            // invalidates it.
            OnPropertyChanged("RenderableMeshes");
            OnPropertyChanged("VertexBuffer");
        }
    }

    /// <summary>
    /// 索引缓冲区句柄。
    /// </summary>
    public ResourceLink IndexBuffer
    {
        get => index_buffer;
        set
        {
            if (Equals(index_buffer, value)) return;
            index_buffer = value;
            OnPropertyChanged("RenderableMeshes");
            OnPropertyChanged("IndexBuffer");
        }
    }

    /// <summary>
    /// 模型图元类型。
    /// 决定了渲染器如何解释顶点数据。
    /// </summary>
    public ModelPrimitiveType PrimitiveType
    {
        get => type;
        set
        {
            if (type == value) return;
            type = value;
            OnPropertyChanged("PrimitiveType");
        }
    }

    /// <summary>
    /// 模型数据标志位。
    /// 具体含义不详。
    /// </summary>
    public MeshFlagStructure Flags
    {
        get => flags;
        set
        {
            if (Equals(flags, value)) return;
            flags = value;
            OnPropertyChanged("Flags");
        }
    }

    /// <summary>
    /// 顶点缓冲区的流偏移。
    /// </summary>
    public uint StreamOffset
    {
        get => stream_offset;
        set
        {
            if (stream_offset == value) return;
            stream_offset = value;
            OnPropertyChanged("StreamOffset");
        }
    }

    /// <summary>
    /// 当前模型对应的顶点起始下标。
    /// </summary>
    public int StartVertex
    {
        get => start_vertex;
        set
        {
            if (start_vertex == value) return;
            start_vertex = value;
            OnPropertyChanged("StartVertex");
        }
    }

    /// <summary>
    /// 当前模型对应的索引起始下标。
    /// </summary>
    public int StartIndex
    {
        get => start_index;
        set
        {
            if (start_index == value) return;
            start_index = value;
            OnPropertyChanged("StartIndex");
        }
    }

    /// <summary>
    /// 当前模型允许的最小顶点下标。
    /// </summary>
    public int MinVertexIndex
    {
        get => min_vertex_index;
        set
        {
            if (min_vertex_index == value) return;
            min_vertex_index = value;
            OnPropertyChanged("MinVertexIndex");
        }
    }

    /// <summary>
    /// 需要绘制的顶点数。
    /// </summary>
    public int VertexCount
    {
        get => vertex_count;
        set
        {
            if (vertex_count == value) return;
            vertex_count = value;
            OnPropertyChanged("VertexCount");
        }
    }

    /// <summary>
    /// 需要绘制的主体数量，具体单位与 PrimitiveType 有关。
    /// 三角形总数。
    /// </summary>
    public int PrimitiveCount
    {
        get => primitive_count;
        set
        {
            if (primitive_count == value) return;
            primitive_count = value;
            OnPropertyChanged("PrimitiveCount");
        }
    }

    /// <summary>
    /// 包围镜头的矩形边界。
    /// </summary>
    public BoundingBox Bounds
    {
        get => bounds;
        set
        {
            if (Equals(bounds, value)) return;
            bounds = value;
            OnPropertyChanged("Bounds");
        }
    }

    /// <summary>
    /// 相对于某个骨骼的相对坐标引用句柄。
    /// </summary>
    public ResourceLink SkinController
    {
        get => skin_controller;
        set
        {
            if (Equals(skin_controller, value)) return;
            skin_controller = value;
            OnPropertyChanged("SkinController");
        }
    }

    /// <summary>
    /// 骨骼名称引用句柄。
    /// 用于骨骼动画。
    /// </summary>
    public List<ModelBoneReference> Bones
    {
        get => bone_references;
        set
        {
            if (Equals(bone_references, value)) return;
            bone_references = value;
            OnPropertyChanged("Bones");
        }
    }

    /// <summary>
    /// 缩放偏移量句柄。
    /// 用于缩放当前网格。
    /// </summary>
    public ResourceLink ScaleOffsets
    {
        get => scale_offsets;
        set
        {
            if (Equals(scale_offsets, value)) return;
            scale_offsets = value;
            OnPropertyChanged("ScaleOffsets");
        }
    }

    /// <summary>
    /// 定义状态的网格列表。
    /// </summary>
    public List<GeometryState> GeometryStates
    {
        get => geometry_states;
        set
        {
            if (Equals(geometry_states, value)) return;
            geometry_states = value;
            OnPropertyChanged("GeometryStates");
        }
    }


    /// <summary>
    /// 父网格集合的名称HashID。
    /// </summary>
    public uint ParentNameHash
    {
        get => parent_name_hash;
        set
        {
            if (parent_name_hash == value) return;
            parent_name_hash = value;
            OnPropertyChanged("ParentNameHash");
        }
    }

    /// <summary>
    /// 镜面平面的单位法向量。
    /// 用于渲染反射表面。
    /// </summary>
    public Vector3 MirrorPlaneNormal
    {
        get => mirror_plane_normal;
        set
        {
            if (mirror_plane_normal == value) return;
            mirror_plane_normal = value;
            OnPropertyChanged("MirrorPlaneNormal");
        }
    }

    /// <summary>
    /// 镜面平面的常数项。
    /// 用于渲染反射表面。
    /// </summary>
    public float MirrorPlaneOffset
    {
        get => mirror_plane_offset;
        set
        {
            if (mirror_plane_offset == value) return;
            mirror_plane_offset = value;
            OnPropertyChanged("MirrorPlaneOffset");
        }
    }

    /// <summary>
    /// 排序提示数值。
    /// 用于在同时渲染时决定渲染的先后关系。
    /// </summary>
    public uint SortOrderHint
    {
        get => sort_order_hint;
        set
        {
            if (sort_order_hint == value) return;
            sort_order_hint = value;
            OnPropertyChanged("SortOrderHint");
        }
    }


    [Browsable(false)]
    public float[] UVScales
    {
        get
        {
            // Scales are looked up in order: a single material definition's UVScales, then the
            // first definition among a material set's entries, then the constant fallback below.
            if (Material.Resource is MaterialDefinition material_res)
                if (material_res.Material.UVScales != null)
                    return material_res.Material.UVScales.FloatValue;
            if (Material.Resource is MaterialSet material_set)
            {
                // OfType skips entries whose material is not a definition. When nothing matches,
                // FirstOrDefault gives null, and the null-conditional check below handles that.
                material_res = material_set.Entries.Select(x => x.Material.Resource).OfType<MaterialDefinition>().FirstOrDefault();
                if (material_res?.Material.UVScales != null)
                    return material_res.Material.UVScales.FloatValue;
            }
            return new float[] { 1.0f / kPosScalar, 1.0f / kPosScalar, 1.0f / kPosScalar };
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public IEnumerable<MeshData> RenderableMeshes
    {
        get
        {
            // Any failure is logged and yields an empty sequence instead of propagating. This
            // includes a null or mismatched buffer resource, where the cast or the read throws.
            try
            {
                // The whole mesh becomes a single MeshData whose vertices and indices are read
                // using this mesh's own ranges.
                MeshData data = new MeshData();
                VertexBuffer buffer = (VertexBuffer)VertexBuffer.Resource;
                IndexBuffer index_buffer = (IndexBuffer)IndexBuffer.Resource;
                data.Verts = buffer.ReadVertices(this);
                data.Indices = index_buffer.GetIndices(this);
                return new MeshData[] { data };
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }

            return Array.Empty<MeshData>();
        }
    }



    public override void Read(Stream stream, IReferenceList resources)
    {
        BinaryStreamWrapper reader = new(stream);

        // The first word is the byte length of the rest of the block. end_offset marks where
        // parsing must finish, which is checked at the bottom.
        uint start_offset = reader.ReadUInt32();
        long end_offset = stream.Position + start_offset;

        Name = reader.ReadUInt32();

        // Each link is stored as an integer block index and resolved through the reference list
        // with the listed candidate resource types.
        Material = resources.GetBlock<MaterialDefinition, MaterialSet>(reader.ReadInt32());
        VertexFormat = resources.GetBlock<ModelVertexFormat>(reader.ReadInt32());
        VertexBuffer = resources.GetBlock<VertexBuffer, VertexBufferShadow>(reader.ReadInt32());
        IndexBuffer = resources.GetBlock<IndexBuffer, IndexBufferShadow>(reader.ReadInt32());
        {
            // The low byte holds the primitive type and the upper 24 bits hold the flags. For
            // example, 0x00004003 gives type 3 and flags 0x40. Write packs them back the same way.
            uint value = reader.ReadUInt32();
            PrimitiveType = (ModelPrimitiveType)(value & 0xFFu);
            Flags.Value = value >> 8;
        }

        StreamOffset = reader.ReadUInt32();
        StartVertex = reader.ReadInt32();
        StartIndex = reader.ReadInt32();
        MinVertexIndex = reader.ReadInt32();
        VertexCount = reader.ReadInt32();
        PrimitiveCount = reader.ReadInt32();
        Bounds = new BoundingBox();
        Bounds.Read(stream);
        SkinController = resources.GetBlock<SkinController>(reader.ReadInt32());

        // The bone list is cleared so a re-read does not keep old bones. The count that follows
        // decides how many 4-byte name hashes are read.
        Bones.Clear();
        int bone_count = reader.ReadInt32();
        for (int i = 0; i < bone_count; i++)
            Bones.Add(new ModelBoneReference(reader.ReadUInt32()));

        ScaleOffsets = resources.GetBlock<ScaleOffsets>(reader.ReadInt32());

        // A new list replaces the old one rather than being cleared, so listeners are notified of
        // GeometryStates.
        GeometryStates = new();
        int ok_count = reader.ReadInt32();
        for (int i = 0; i < ok_count; i++)
        {
            GeometryState state = new();
            state.Read(stream);
            GeometryStates.Add(state);
        }

        ParentNameHash = reader.ReadUInt32();
        MirrorPlaneNormal = reader.DeserializeVector3();
        MirrorPlaneOffset = reader.ReadFloat();
        SortOrderHint = reader.ReadUInt32();

        // Older files may carry per-bone boxes without the flag set. If exactly 24 bytes per bone
        // remain, the flag is turned on so the loop below reads those boxes. For example, 3 bones
        // would leave 72 bytes.
        if (version <= 0x206)
        {
            if (stream.Position != end_offset &&
                end_offset - stream.Position == Bones.Count * 6 * 4 &&
                !Flags.ExtraBoundingBox)
            {
                if (version < 0x206)
                {
                    // Raising the version lets the version check below pass and makes Write emit
                    // the boxes again.
                    version = 0x206;
                }
                Flags.ExtraBoundingBox = true;
            }
        }

        // The list is cleared first so reading into an existing mesh does not append to old boxes.
        ExtraBounds.Clear();
        // With zero bones nothing is read, even when the flag is set.
        if (version >= 0x206 && Flags.ExtraBoundingBox && Bones.Count > 0)
        {
            for (int i = 0; i < Bones.Count; i++)
            {
                BoundingBox bb = new();
                bb.Read(stream);
                ExtraBounds.Add(bb);
            }
        }

        // Leftover or over-read bytes mean the layout did not match. This throws after the fields
        // have already been assigned.
        if (stream.Position != end_offset)
            throw new InvalidDataException("Model resource does not have the correct length.");
    }

    public override void Write(Stream stream, IReferenceList resources)
    {
        BinaryStreamWrapper writer = new(stream);

        // A zero placeholder reserves the length slot. It is patched once the body is written,
        // which requires a seekable stream.
        long section_length_position = stream.Position;
        writer.Write(0);
        long section_start_position = stream.Position;

        writer.Write(Name);

        writer.Write(resources.GetBlockIndex(Material));
        writer.Write(resources.GetBlockIndex(VertexFormat));
        writer.Write(resources.GetBlockIndex(VertexBuffer));
        writer.Write(resources.GetBlockIndex(IndexBuffer));

        // Mirrors Read: flags go above the low byte that holds the primitive type. Any flag bits
        // above bit 23 are shifted out of the 32-bit word.
        uint out_data = (Flags.Value << 8);
        out_data |= (byte)PrimitiveType;
        writer.Write(out_data);
        writer.Write(StreamOffset);
        writer.Write(StartVertex);
        writer.Write(StartIndex);
        writer.Write(MinVertexIndex);
        writer.Write(VertexCount);
        writer.Write(PrimitiveCount);
        Bounds.Write(stream);

        writer.Write(resources.GetBlockIndex(SkinController));
        writer.Write(Bones.Count);
        foreach (var bone in Bones)
        {
            writer.Write(bone.BoneNameHash);
        }

        writer.Write(resources.GetBlockIndex(ScaleOffsets));

        writer.Write(GeometryStates.Count);
        foreach (var gok in GeometryStates)
        {
            gok.Write(stream);
        }

        writer.Write(ParentNameHash);
        writer.SerializeVector3(MirrorPlaneNormal);
        writer.Write(MirrorPlaneOffset);
        writer.Write(SortOrderHint);

        // When bit 0x4000 of the flag value is set, one box is written per bone.
        // ElementAtOrDefault with a new box fills any gap, so the count written always equals
        // Bones.Count.
        if (version >= 0x206 && (Flags.Value & 0x4000) > 0)
        {
            for (int i = 0; i < Bones.Count; ++i)
            {
                (ExtraBounds.ElementAtOrDefault(i) ?? new BoundingBox()).Write(stream);
            }
        }

        long section_end_position = stream.Position;
        stream.Position = section_length_position;
        // The length excludes the 4-byte prefix itself, which matches Read computing end_offset
        // after reading the prefix.
        writer.Write(unchecked((uint)(section_end_position - section_start_position)));
        stream.Position = section_end_position;
    }


    /// <summary>
    /// A non-null link returns its resource as a format, giving null if the resource is some other
    /// type. Only a null link falls back to a default built from this mesh.
    /// </summary>
    public ModelVertexFormat GetVertexFormat()
    {
        if (VertexFormat != null)
            return VertexFormat.Resource as ModelVertexFormat;
        else
            return ModelVertexFormat.DefaultForMesh(this);
    }

    /// <summary>
    /// Copies VertexCount raw vertices of the source format's stride. The copy starts at this
    /// mesh's StreamOffset in its buffer and appends at the destination buffer's current position.
    /// That position is recorded as the destination's StreamOffset before anything is written.
    /// </summary>
    public void ReplaceMeshData(ModelMesh dest_mesh)
    {
        ModelMesh source_mesh = this;

        ModelVertexFormat format = (ModelVertexFormat)source_mesh.VertexFormat.Resource;
        VertexBuffer source_vertex_buffer = (VertexBuffer)source_mesh.VertexBuffer.Resource;
        IndexBuffer source_index_buffer = (IndexBuffer)source_mesh.IndexBuffer.Resource;
        VertexBuffer dest_vertex_buffer = (VertexBuffer)dest_mesh.VertexBuffer.Resource;
        IndexBuffer dest_index_buffer = (IndexBuffer)source_mesh.IndexBuffer.Resource;

        dest_mesh.VertexCount = source_mesh.VertexCount;
        dest_mesh.StreamOffset = unchecked((uint)dest_vertex_buffer.BufferStream.Position);

        source_vertex_buffer.BufferStream.Position = unchecked((uint)source_mesh.StreamOffset);
        for (int i = 0; i < source_mesh.VertexCount; ++i)
            dest_vertex_buffer.WriteRaw(source_vertex_buffer.ReadRaw(format.Stride));

    }

    /// <summary>
    /// First resets the plane to a z-up normal with offset 0. Then, only for a FlatMirror material,
    /// or a set whose first entry is one, it fits a plane to the mesh triangles. The plane passes
    /// through the area-weighted centroid, with the summed face normals as its direction.
    /// </summary>
    public void UpdateMirrorPlane()
    {
        MirrorPlaneOffset = 0;
        MirrorPlaneNormal = new Vector3(0, 0, 1);

        if (Material.Resource is not MaterialDefinition material)
        {
            // Use the first material if it's a material set
            if (Material.Resource is not MaterialSet material_set)
                return;

            if (!material_set.Entries.Any()) return;

            material = material_set.Entries.First().Material.Resource as MaterialDefinition;
        }

        // Make sure the first material shader is FlatMirror
        if (material == null || material.Shader != ShaderType.FlatMirror)
            return;

        VertexBuffer vb = (VertexBuffer)VertexBuffer.Resource;
        IndexBuffer ib = (IndexBuffer)IndexBuffer.Resource;

        Vertex[] verts = vb.ReadVertices(this);
        int[] indices = ib.GetIndices(this);

        Vector3 sum = new();
        Vector3 bsum = new();
        double area = 0.0;

        // Centroid and area are from https://en.wikipedia.org/w/index.php?title=Centroid&oldid=1027858662#Centroid_of_polygon
        for (int i = 0, n = indices.Length; i < n; i += 3)
        {
            // Indices are consumed in groups of three as a triangle list, whatever PrimitiveType
            // says.
            Vector3 A = new(verts[indices[i]].Position[0], verts[indices[i]].Position[1], verts[indices[i]].Position[2]);
            Vector3 B = new(verts[indices[i + 1]].Position[0], verts[indices[i + 1]].Position[1], verts[indices[i + 1]].Position[2]);
            Vector3 C = new(verts[indices[i + 2]].Position[0], verts[indices[i + 2]].Position[1], verts[indices[i + 2]].Position[2]);

            // The cross product's length is twice the triangle's area, so it works as an area
            // weight. Its direction is the face normal, with a sign that depends on winding order.
            Vector3 normal_not_normalised = Vector3.Cross(B - A, C - A);

            float len = normal_not_normalised.Length();

            // Weighting A+B+C by len and the area by 3*len makes sum/area the area-weighted mean
            // of the triangle centroids. For a single triangle this gives (A+B+C)*len/(3*len), its
            // centroid.
            sum += (A + B + C) * len;
            area += len * 3.0f;
            // Summing the unnormalised normals lets larger triangles count more. Triangles facing
            // opposite ways cancel each other.
            bsum += normal_not_normalised;
        }

        // Near-zero area, or normals that cancel out, leave the z-up default set above.
        if (area < 0.01f) return;
        if (bsum.LengthSquared() < 0.010f) return;

        Vector3 centroid = sum / new Vector3((float)area);
        Vector3 plane_normal = Vector3.Normalize(bsum);
        // For the plane n·p + d = 0 to pass through the centroid, d must equal -n·centroid. For
        // example, normal (0,0,1) with the centroid at z=2 gives an offset of -2.
        float plane_offset = -Vector3.Dot(centroid, plane_normal);

        MirrorPlaneNormal = plane_normal;
        MirrorPlaneOffset = plane_offset;
    }

    /// <summary>
    /// Resolves the material the same way UpdateMirrorPlane does. It uses a direct definition,
    /// otherwise the first entry of a set, and returns ShaderType.None when neither yields a
    /// definition.
    /// </summary>
    public ShaderType ShaderName()
    {
        MaterialDefinition material_def = Material.Resource as MaterialDefinition;

        if (material_def == null)
        {
            // Use the first material if it's a material set
            if (Material.Resource is MaterialSet material_set && material_set.Entries.Any())
            {
                material_def = material_set.Entries.First().Material.Resource as MaterialDefinition;
            }
        }

        return material_def?.Shader ?? ShaderType.None;
    }

    public override string ToString()
    {
        // Produces the shader name followed by primitive count/vertex count, such as "FlatMirror
        // 12/24".
        return String.Format("{2} {0}/{1}", PrimitiveCount, VertexCount, ShaderName());
    }

    public string ToDetailString()
    {
        // Lists the draw-range fields for logging or display, without resolving any linked
        // resources.
        return $"StartIndex: {StartIndex}, MinVertexIndex: {MinVertexIndex}, VertexCount: {VertexCount}, PrimitiveCount: {PrimitiveCount}, StreamOffset: {StreamOffset}";
    }

}

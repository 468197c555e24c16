/*
 * Represents one mesh of a model level of detail as a binary record. Read and Write handle a
 * length-prefixed block in which linked resources appear as block indices resolved through the
 * reference list, so both must keep the same field order. Properties raise change notifications
 * only when a value actually changes. Several helpers work from the linked resources: the material
 * supplies the position scale, UV scales and shader name, and the vertex and index buffers give
 * renderable data and the mirror plane. The owning level of detail's version decides whether
 * per-bone extra bounds are present.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Gpu;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelMesh : Serializable, IMesh
    {
        private uint name;
        private ResourceLink material;
        private ResourceLink vertex_format;
        private ResourceLink vertex_buffer;
        private ResourceLink index_buffer;
        private uint flags;
        private uint stream_offset;
        private int start_vertex;
        private int start_index;
        private int min_vertex_index;
        private int vertex_count;
        private int primitive_count;
        private BoundingBox bounds;
        private ResourceLink skin_controller;
        private List<ModelBoneReference> bones;
        private ResourceLink scale_offsets;
        private List<GeometryState> geometry_states;
        private uint parent_name_hash;
        private Vector3D mirror_plane_normal;
        private float mirror_plane_offset;
        private uint unknown;

        /// <summary>
        /// Positions are scaled by the reciprocal of this value; ProportionalSize converts between
        /// that scale and a whole-number size.
        /// </summary>
        private const float kPosScalar = 32767.0f;

        /// <summary>
        /// Owning level of detail; only its Version is read here, to decide whether extra bounds
        /// are read and written.
        /// </summary>
        private ModelLOD model_lod;
        /// <summary>
        /// Extra bounding boxes; when present, Read accepts exactly one per bone and rejects any
        /// other count.
        /// </summary>
        private List<BoundingBox> extra_bounds;

        /// <summary>
        /// The collections start empty so Read and Write can use them without null checks. The
        /// level of detail must be given because Read and Write consult its Version.
        /// </summary>
        public ModelMesh(ModelLOD modelLod)
        {
            this.model_lod = modelLod;
            this.extra_bounds = new List<BoundingBox>();
            this.geometry_states = new List<GeometryState>();
            this.bones = new List<ModelBoneReference>();
        }

        public List<BoundingBox> ExtraBounds
        {
            get
            {
                return this.extra_bounds;
            }

            set
            {
                this.extra_bounds = value;
            }
        }

        [Category("Basic")]
        public float ProportionalSize
        {
            // Finds the first PosScale item of the scale-offset material, multiplies its first
            // component by 32767 and rounds to a whole number, so a stored 2/32767 gives 2. Only
            // component 0 is read, while the setter writes components 0 to 2.
            get
            {
                MaterialDefinition x = scale_offsets.Resource as MaterialDefinition;
                ShaderData posScale = x.Material.Items.FirstOrDefault(item => item.Field == ShaderField.PosScale);

                return (float)Math.Round(posScale.FloatValue[0] * kPosScalar);
            }
            set
            {
                MaterialDefinition x = scale_offsets.Resource as MaterialDefinition;
                ShaderData posScale = x.Material.Items.FirstOrDefault(item => item.Field == ShaderField.PosScale);

                // Stores value / 32767 in x, y and z alike, so setting 2 stores about 6.1e-5 in
                // each. The change goes straight into the linked material and raises no change
                // notification here.
                posScale.FloatValue[0] = value / kPosScalar;
                posScale.FloatValue[1] = value / kPosScalar;
                posScale.FloatValue[2] = value / kPosScalar;
            }
        }

        /// <summary>
        /// Each setter below returns early when the new value equals the old one, so
        /// OnPropertyChanged fires only on a real change.
        /// </summary>
        public uint Name
        {
            get { return name; }
            set
            {
                if (value == name) return;
                name = value;
                OnPropertyChanged("Name");
            }
        }
        [ExpandableObject]
        public ResourceLink Material
        {
            get { return material; }
            set
            {
                if (Equals(value, material)) return;
                material = value;
                OnPropertyChanged("Material");
            }
        }
        [ExpandableObject]
        public ResourceLink VertexFormat
        {
            get { return vertex_format; }
            set
            {
                if (Equals(value, vertex_format)) return;
                vertex_format = value;
                OnPropertyChanged("VertexFormat");
            }
        }
        [ExpandableObject]
        public ResourceLink VertexBuffer
        {
            get { return vertex_buffer; }
            set
            {
                if (Equals(value, vertex_buffer)) return;
                vertex_buffer = value;
                OnPropertyChanged("VertexBuffer");
            }
        }
        [ExpandableObject]
        public ResourceLink IndexBuffer
        {
            get { return index_buffer; }
            set
            {
                if (Equals(value, index_buffer)) return;
                index_buffer = value;
                OnPropertyChanged("IndexBuffer");
            }
        }
        public uint Flags
        {
            get { return flags; }
            set
            {
                if (value == flags) return;
                flags = value;
                OnPropertyChanged("Flags");
            }
        }
        public uint StreamOffset
        {
            get { return stream_offset; }
            set
            {
                if (value == stream_offset) return;
                stream_offset = value;
                OnPropertyChanged("StreamOffset");
            }
        }
        public int StartVertex
        {
            get { return start_vertex; }
            set
            {
                if (value == start_vertex) return;
                start_vertex = value;
                OnPropertyChanged("StartVertex");
            }
        }
        public int StartIndex
        {
            get { return start_index; }
            set
            {
                if (value == start_index) return;
                start_index = value;
                OnPropertyChanged("StartIndex");
            }
        }
        public int MinVertexIndex
        {
            get { return min_vertex_index; }
            set
            {
                if (value == min_vertex_index) return;
                min_vertex_index = value;
                OnPropertyChanged("MinVertexIndex");
            }
        }
        public int VertexCount
        {
            get { return vertex_count; }
            set
            {
                if (value == vertex_count) return;
                vertex_count = value;
                OnPropertyChanged("VertexCount");
            }
        }
        public int PrimitiveCount
        {
            get { return primitive_count; }
            set
            {
                if (value == primitive_count) return;
                primitive_count = value;
                OnPropertyChanged("PrimitiveCount");
            }
        }
        [ExpandableObject]
        public BoundingBox Bounds
        {
            get { return bounds; }
            set
            {
                if (Equals(value, bounds)) return;
                bounds = value;
                OnPropertyChanged("Bounds");
            }
        }
        [ExpandableObject]
        public ResourceLink SkinController
        {
            get { return skin_controller; }
            set
            {
                if (Equals(value, skin_controller)) return;
                skin_controller = value;
                OnPropertyChanged("SkinController");
            }
        }
        /// <summary>
        /// Replacing the list notifies, but adding or removing bones inside it does not; two List
        /// instances are equal only when they are the same reference.
        /// </summary>
        public List<ModelBoneReference> Bones
        {
            get { return bones; }
            set
            {
                if (Equals(value, bones)) return;
                bones = value;
                OnPropertyChanged("Bones");
            }
        }
        [ExpandableObject]
        public ResourceLink ScaleOffsets
        {
            get { return scale_offsets; }
            set
            {
                if (Equals(value, scale_offsets)) return;
                scale_offsets = value;
                OnPropertyChanged("ScaleOffsets");
            }
        }
        public List<GeometryState> GeometryStates
        {
            get { return geometry_states; }
            set
            {
                if (Equals(value, geometry_states)) return;
                geometry_states = value;
                OnPropertyChanged("GeometryStates");
            }
        }
        public uint ParentNameHash
        {
            get { return parent_name_hash; }
            set
            {
                if (value == parent_name_hash) return;
                parent_name_hash = value;
                OnPropertyChanged("ParentNameHash");
            }
        }
        [ExpandableObject]
        public Vector3D MirrorPlaneNormal
        {
            get { return mirror_plane_normal; }
            set
            {
                if (value.Equals(mirror_plane_normal)) return;
                mirror_plane_normal = value;
                OnPropertyChanged("MirrorPlaneNormal");
            }
        }
        /// <summary>
        /// float.Equals treats NaN as equal to NaN, so setting NaN twice notifies only once.
        /// </summary>
        public float MirrorPlaneOffset
        {
            get { return mirror_plane_offset; }
            set
            {
                if (value.Equals(mirror_plane_offset)) return;
                mirror_plane_offset = value;
                OnPropertyChanged("MirrorPlaneOffset");
            }
        }
        public uint Unknown
        {
            get { return unknown; }
            set
            {
                if (value == unknown) return;
                unknown = value;
                OnPropertyChanged("Unknown");
            }
        }

        /// <summary>
        /// Reads the fields in the same order Write emits them. The first uint is the length of
        /// everything after it and marks the end of the record. resources must be an
        /// ILinkedResourceProvider, which turns each signed block index into a ResourceLink of the
        /// expected type or types.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            uint metaLength = reader.ReadUInt32();
            // metaEnd is the end of this record; both the optional extra bounds and the final
            // length check depend on it.
            long metaEnd = stream.Position + metaLength;

            name = reader.ReadUInt32();
            material = ((ILinkedResourceProvider)resources).GetBlock<MaterialDefinition, MaterialSet>(reader.ReadInt32());
            vertex_format = ((ILinkedResourceProvider)resources).GetBlock<ModelVertexFormat>(reader.ReadInt32());
            vertex_buffer = ((ILinkedResourceProvider)resources).GetBlock<VertexBuffer, VertexBufferShadow>(reader.ReadInt32());
            index_buffer = ((ILinkedResourceProvider)resources).GetBlock<IndexBuffer, IndexBufferShadow>(reader.ReadInt32());
            flags = reader.ReadUInt32();
            stream_offset = reader.ReadUInt32();
            start_vertex = reader.ReadInt32();
            start_index = reader.ReadInt32();
            min_vertex_index = reader.ReadInt32();
            vertex_count = reader.ReadInt32();
            primitive_count = reader.ReadInt32();

            // The bounding box is read straight from the stream, with no resource lookups.
            bounds = new BoundingBox();
            bounds.Read(stream);
            skin_controller = ((ILinkedResourceProvider)resources).GetBlock<SkinController>(reader.ReadInt32());

            // Bones and geometry states are both refilled from scratch, so reading twice into the
            // same object does not duplicate entries.
            bones.Clear();
            // A count is followed by that many bone name hashes.
            int bonesCount = reader.ReadInt32();
            for (int i = 0; i < bonesCount; i++)
            {
                bones.Add(new ModelBoneReference(reader.ReadUInt32()));
            }

            scale_offsets = ((ILinkedResourceProvider)resources).GetBlock<ScaleOffsets>(reader.ReadInt32());

            geometry_states = new List<GeometryState>();
            int states_count = reader.ReadInt32();
            for (int i = 0; i < states_count; i++)
            {
                var state = new GeometryState();
                state.Read(stream, resources);
                geometry_states.Add(state);
            }

            parent_name_hash = reader.ReadUInt32();
            mirror_plane_normal = reader.DeserializeVector3();
            mirror_plane_offset = reader.ReadFloat();
            unknown = reader.ReadUInt32();

            this.extra_bounds.Clear();
            // Extra bounds exist only from version 0x206 onward, and only if bytes remain before
            // metaEnd.
            if (model_lod.Version >= 0x206 && stream.Position < metaEnd)
            {
                // Each box takes six 4-byte values, or 24 bytes. With 48 bytes left the count is
                // 2, and that must equal the bone count read earlier.
                var extraBoundsCount = ((int)metaEnd - stream.Position) / 4 / 6;
                if (extraBoundsCount != this.bones.Count) throw new InvalidDataException("Model resource has an incorrect bone count.");
                for (int i = 0; i < this.bones.Count; i++)
                {
                    BoundingBox extraBound = new BoundingBox();
                    extraBound.Read(stream);
                    // The list is cleared before reading, so a second Read on the same object
                    // does not add to it.
                    this.extra_bounds.Add(extraBound);
                }
            }

            // Any leftover or overrun bytes fail the read here. This includes a remainder that is
            // not a whole number of boxes, such as 50 bytes, where only 48 are consumed.
            if (stream.Position != metaEnd)
                throw new InvalidDataException("Model resource does not have the correct length.");
        }

        /// <summary>
        /// Writes a 4-byte placeholder for the length, then the fields in Read's order. It then
        /// goes back and fills in the real length, leaving the stream positioned after the record.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            long metaLengthPos = stream.Position;
            writer.Write(0);
            long metaPos = stream.Position;
            writer.Write(name);
            // Each link is stored as its block index from the reference list, the inverse of the
            // GetBlock calls in Read.
            writer.Write(resources.GetBlockIndex(material));
            writer.Write(resources.GetBlockIndex(vertex_format));
            writer.Write(resources.GetBlockIndex(vertex_buffer));
            writer.Write(resources.GetBlockIndex(index_buffer));
            writer.Write(flags);
            writer.Write(stream_offset);
            writer.Write(start_vertex);
            writer.Write(start_index);
            writer.Write(min_vertex_index);
            writer.Write(vertex_count);
            writer.Write(primitive_count);
            bounds.Write(stream, resources);
            writer.Write(resources.GetBlockIndex(skin_controller));

            writer.Write(bones.Count);
            foreach (ModelBoneReference bone in bones)
            {
                writer.Write(bone.BoneNameHash);
            }

            writer.Write(resources.GetBlockIndex(scale_offsets));

            writer.Write(geometry_states.Count);
            foreach (GeometryState geometry in geometry_states)
            {
                geometry.Write(stream, resources);
            }

            writer.Write(parent_name_hash);
            writer.SerializeVector3(mirror_plane_normal);
            writer.Write(mirror_plane_offset);
            writer.Write(unknown);

            // Extra bounds are written only for version 0x206 or later and a non-empty list. For
            // Read to accept the result again, the list must hold one box per bone.
            if (model_lod.Version >= 0x206 && this.extra_bounds.Any())
            {
                foreach (var bounds in this.extra_bounds)
                {
                    bounds.Write(stream);
                }
            }

            long metaEnd = stream.Position;
            stream.Position = metaLengthPos;
            // The stored length excludes the 4-byte length field itself, because metaPos was taken
            // after the placeholder. Read adds the length to the position just after reading that
            // field, so the two agree.
            writer.Write((uint)(metaEnd - metaPos));
            stream.Position = metaEnd;
        }

        /// <summary>
        /// Returns the material's UV scale values, trying a direct material definition first and
        /// then the first entry of a material set. When neither has UVScales, the result is 1/32767
        /// for each of three components, the same unit as the position scale.
        /// </summary>
        public float[] UVScales
        {
            get
            {
                MaterialDefinition material = this.material.Resource as MaterialDefinition;
                if (material != null && material.Material.UVScales != null)
                {
                    return material.Material.UVScales.FloatValue;
                }

                MaterialSet materialSet = this.material.Resource as MaterialSet;
                if (materialSet != null)
                {
                    // Only the first entry of the set is considered; its material resource is cast
                    // to MaterialDefinition.
                    material = materialSet.Entries.Select(x => x.Material.Resource).Cast<MaterialDefinition>().FirstOrDefault();
                    if (material != null && material.Material.UVScales != null)
                    {
                        return material.Material.UVScales.FloatValue;
                    }
                }

                return new float[] { 1.0f / 32767, 1.0f / 32767, 1.0f / 32767 };
            }
        }

        /// <summary>
        /// Because this is an iterator, the buffers are cast and read only when the result is
        /// enumerated. It yields exactly one MeshData built from this mesh's vertices and indices.
        /// </summary>
        public IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                VertexBuffer vertexBuffer = (VertexBuffer)this.VertexBuffer.Resource;
                IndexBuffer indexBuffer = (IndexBuffer)this.IndexBuffer.Resource;

                MeshData data = new MeshData();
                data.Verts = vertexBuffer.ReadVertices(this);
                data.Indices = indexBuffer.GetIndices(this);

                yield return data;
            }
        }

        /// <summary>
        /// When no vertex format link is set, a default format is built for this mesh instead.
        /// </summary>
        public ModelVertexFormat GetVertexFormat()
        {
            if (this.vertex_format != null)
            {
                return this.vertex_format.Resource as ModelVertexFormat;
            }
            else
            {
                return ModelVertexFormat.DefaultForMesh(this);
            }
        }

        /// <summary>
        /// Copies this mesh's vertices into the vertex buffer of dest_mesh: this is the source and
        /// the argument is the destination. dest_mesh gets the source vertex count and a stream
        /// offset equal to the destination buffer's current position. Then VertexCount raw vertices
        /// of the source format's stride are copied, starting at the source's stream offset.
        /// </summary>
        public void ReplaceMeshData(ModelMesh dest_mesh)
        {
            ModelMesh src_mesh = this;

            ModelVertexFormat src_vf = (ModelVertexFormat)src_mesh.VertexFormat.Resource;
            VertexBuffer src_vb = (VertexBuffer)src_mesh.VertexBuffer.Resource;
            VertexBuffer dest_vb = (VertexBuffer)dest_mesh.VertexBuffer.Resource;
            IndexBuffer src_ib = (IndexBuffer)src_mesh.IndexBuffer.Resource;
            IndexBuffer dest_ib = (IndexBuffer)src_mesh.IndexBuffer.Resource;

            //#3 dest_mesh configuration

            dest_mesh.VertexCount = src_mesh.VertexCount;
            // The offset is taken before copying, so it points at the first vertex written below.
            dest_mesh.StreamOffset = (uint)dest_vb.BufferStream.Position;

            // Reading starts at the source's own offset, and each ReadRaw takes one vertex of
            // Stride bytes.
            src_vb.BufferStream.Position = src_mesh.StreamOffset;
            for (int i = 0; i < src_mesh.VertexCount; i++)
            {
                dest_vb.WriteRaw(src_vb.ReadRaw(src_vf.Stride));
            }
        }

        /// <summary>
        /// Recomputes the mirror plane from the mesh geometry. A normal of +Z and an offset of 0
        /// are set first, so every early return leaves those values. Early returns happen when the
        /// material is not FlatMirror, when a material set has no entries, or when the geometry is
        /// too small or its normals cancel out.
        /// </summary>
        public void UpdateMirrorPlane()
        {
            this.mirror_plane_offset = 0.0f;
            this.mirror_plane_normal = new Vector3D(0.0, 0.0, 1.0);

            MaterialDefinition material = this.material.Resource as MaterialDefinition;
            if (material == null)
            {
                MaterialSet materialSet = this.material.Resource as MaterialSet;
                // For a material set, only the first entry's material decides the shader.
                if (!materialSet.Entries.Any()) return;
                material = materialSet.Entries.First().Material.Resource as MaterialDefinition;
            }

            if (material == null || material.Shader != ShaderType.FlatMirror) return;

            VertexBuffer vertexBuffer = (VertexBuffer)this.vertex_buffer.Resource;
            IndexBuffer indexBuffer = (IndexBuffer)this.index_buffer.Resource;

            var verts = vertexBuffer.ReadVertices(this);
            var indices = indexBuffer.GetIndices(this);

            Vector3D centroid = new Vector3D();
            Vector3D normal = new Vector3D();
            double area = 0.0f;

            int indices_length = indices.Length;
            // Indices are taken three at a time as triangles. Each cross product points along the
            // face normal, and its length is twice the triangle's area.
            for (int i = 0; i < indices_length; i += 3)
            {
                Vector3D v1 = new Vector3D(
                    verts[indices[i]].Position[0],
                    verts[indices[i]].Position[1],
                    verts[indices[i]].Position[2]);

                Vector3D v2 = new Vector3D(
                    verts[indices[i+1]].Position[0],
                    verts[indices[i+1]].Position[1],
                    verts[indices[i+1]].Position[2]);

                Vector3D v3 = new Vector3D(
                    verts[indices[i+2]].Position[0],
                    verts[indices[i+2]].Position[1],
                    verts[indices[i+2]].Position[2]);

                Vector3D face = Vector3D.CrossProduct(v2 - v1, v3 - v1);
                double face_area = face.Length;

                // Each triangle's vertex sum is weighted by its cross-product length, and the
                // weight is counted three times in area, so centroid / area is the area-weighted
                // average of triangle centres. Example: (0,0,0), (1,0,0), (0,1,0) gives cross
                // product (0,0,1) of length 1, a centroid sum of (1,1,0) and an area of 3, so the
                // centre is (1/3,1/3,0).
                centroid += (v1 + v2 + v3) * face_area;
                area += 3.0f * face_area;
                // Summing unnormalized cross products weights each face's normal by its area, and
                // opposite-facing triangles cancel.
                normal += face;
            }

            // Degenerate or cancelling geometry keeps the defaults set at the top.
            if (area < 0.01f || normal.LengthSquared < 0.01f)
            {
                //defaults fine
                return;
            }

            Vector3D plane_centroid = centroid / area;
            Vector3D plane_normal = normal;
            plane_normal.Normalize();
            // The offset makes dot(normal, p) + offset zero for points on the plane. In the
            // example above, the normal is (0,0,1) and the offset is 0.
            double plane_offset = -Vector3D.DotProduct(plane_centroid, plane_normal);

            this.mirror_plane_normal = plane_normal;
            this.mirror_plane_offset = (float)plane_offset;
        }

        /// <summary>
        /// Returns the shader of the material, or of the first material-set entry, as its enum
        /// name. It returns an empty string when no definition is found.
        /// </summary>
        public string ShaderName()
        {
            MaterialDefinition material = this.material.Resource as MaterialDefinition;
            if (material == null)
            {
                MaterialSet materialSet = this.material.Resource as MaterialSet;
                if (materialSet != null && materialSet.Entries.Any())
                {
                    material = materialSet.Entries.First().Material.Resource as MaterialDefinition;
                }
            }
            return material == null ? string.Empty : material.Shader.ToString();
        }

        public override string ToString()
        {
            // Shows shader name, primitive count and vertex count; for example, FlatMirror 12/24
            // means 12 primitives and 24 vertices.
            return string.Format("{2} {0}/{1}", this.primitive_count, this.vertex_count, ShaderName());
        }
    }
}

/*
 * Loads and saves a CAS geometry mesh resource tagged "GEOM", and offers edits that run on the
 * loaded mesh. ReadData and WriteData handle the sections in the same order: version; a resource
 * key list opened before the shader and closed after the bones; shader and material block; merge
 * group and sort order; vertex format and vertices; indices; UV stitches; vertex stitches (version
 * 13 only); slot ray intersections; bone hashes. The two vertex loops pair each VertexFormat
 * declaration with a Vertex component, so a change to one loop must be matched in the other.
 * FixBoneBug rewrites vertex colours and blend weights, Stitch rebuilds UV stitches from vertices
 * that share a position, and AdjustSlotRays points each slot ray at the face nearest its rig bone.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using SolneNia.Data.IO.CAS;
using SolneNia.Logging;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// GeometryResource (GEOM), CAS Fragment Resource
    /// </summary>
    public class GeometryResource : LinkedResource, IMesh
    {
        #region Variables
        /// <summary>
        /// The default of 0x0D (13) means a new instance writes the vertex stitch section; ReadData
        /// overwrites this with the stored version and accepts only 12 or 13.
        /// </summary>
        private uint version = 0x0D;
        /// <summary>
        /// Triangle list, read as consecutive triples by ClosestFacePoints and AdjustSlotRays; each
        /// entry indexes vertices, so a mesh can address at most 65536 vertices.
        /// </summary>
        private List<ushort> indices = new List<ushort>();
        /// <summary>
        /// One entry per vertex; its filled components depend on the VertexFormat declarations it
        /// was read with, and WriteData expects the same components to be present.
        /// </summary>
        private List<Vertex> vertices = new List<Vertex>();
        /// <summary>
        /// When this equals ShaderType.Invalid, no material block is read or written.
        /// </summary>
        private ShaderType shader;
        /// <summary>
        /// Replaced with a fresh block during ReadData when a shader is present; otherwise the
        /// instance keeps whatever block it already held.
        /// </summary>
        private MaterialBlock material = new MaterialBlock();
        private uint merge_group;
        private uint sort_order;
        private VertexFormat vertex_format = new VertexFormat();
        /// <summary>
        /// Bone hashes stored at the end of the resource; on read their count comes from the key
        /// list offset, not from the stored count.
        /// </summary>
        private List<uint> bones = new List<uint>();
        private List<UVStitchData> uv_stitches = new List<UVStitchData>();
        private List<VertexStitchData> vertex_stitches = new List<VertexStitchData>();
        private List<SlotRayIntersectData> slot_ray_intersections = new List<SlotRayIntersectData>();

        #endregion

        #region IResource
        public override bool SynchronizeResourceKey
        {
            get { return false; }
        }
        protected override LinkAccessLevel RootReferenceType => LinkAccessLevel.Private;

        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the type-based constructor with the static Type value, which then wraps it in
        /// a new ResourceKey.
        /// </summary>
        public GeometryResource() : this(Type) { }
        public GeometryResource(IResourceKey key) : base(key) { }
        public GeometryResource(uint type) : this(new ResourceKey(type)) { }
        #endregion

        #region Properties
        /// <summary>
        /// Version.
        /// </summary>
        public uint Version
        {
            get { return version; }
            // Raises the change notification only when the value actually differs, so assigning
            // the same number is silent.
            set { if (value != this.version) { this.version = value; OnPropertyChanged("Version"); } }
        }

        /// <summary>
        /// Indices.
        /// </summary>
        public List<ushort> Indices
        {
            get { return this.indices; }
            // Equals on two lists compares references, so assigning a different list always
            // notifies, while adding to or removing from the current list in place raises nothing.
            set { if (!Equals(value, this.indices)) { this.indices = value; OnPropertyChanged("Indices"); } }
        }

        /// <summary>
        /// Vertices.
        /// </summary>
        public List<Vertex> Vertices
        {
            get { return this.vertices; }
            set { if (!Equals(value, this.vertices)) { this.vertices = value; OnPropertyChanged("Vertices"); } }
        }

        /// <summary>
        /// Shader.
        /// </summary>
        public ShaderType Shader
        {
            get { return shader; }
            set { if (value != this.shader) { this.shader = value; OnPropertyChanged("Shader"); } }
        }

        /// <summary>
        /// Material.
        /// </summary>
        public MaterialBlock Material
        {
            get { return material; }
            set { if (!Equals(value, this.material)) { this.material = value; OnPropertyChanged("Material"); } }
        }

        /// <summary>
        /// Merge Group.
        /// </summary>
        public uint MergeGroup
        {
            get { return merge_group; }
            set { if (value != this.merge_group) { this.merge_group = value; OnPropertyChanged("MergeGroup"); } }
        }

        /// <summary>
        /// Sort Order.
        /// </summary>
        public uint SortOrder
        {
            get { return sort_order; }
            set { if (value != this.sort_order) { this.sort_order = value; OnPropertyChanged("SortOrder"); } }
        }

        /// <summary>
        /// Vertex format.
        /// </summary>
        public VertexFormat VertexFormat
        {
            get { return vertex_format; }
            set { if (!Equals(value, this.vertex_format)) { this.vertex_format = value; OnPropertyChanged("VertexFormat"); } }
        }

        /// <summary>
        /// Bones.
        /// </summary>
        public List<uint> Bones
        {
            get { return bones; }
            set { if (!Equals(value, this.bones)) { this.bones = value; OnPropertyChanged("Bones"); } }
        }

        /// <summary>
        /// UV stitches.
        /// </summary>
        public List<UVStitchData> UvStitches
        {
            get { return uv_stitches; }
            set { if (!Equals(value, this.uv_stitches)) { this.uv_stitches = value; OnPropertyChanged("UvStitches"); } }
        }

        /// <summary>
        /// Vertex stitches.
        /// </summary>
        public List<VertexStitchData> VertexStitches
        {
            get { return vertex_stitches; }
            set { if (!Equals(value, this.vertex_stitches)) { this.vertex_stitches = value; OnPropertyChanged("VertexStitches"); } }
        }

        /// <summary>
        /// Slot ray intersections.
        /// </summary>
        public List<SlotRayIntersectData> SlotRayIntersections
        {
            get { return slot_ray_intersections; }
            set { if (!Equals(value, this.slot_ray_intersections)) { this.slot_ray_intersections = value; OnPropertyChanged("SlotRayIntersections"); } }
        }
        #endregion

        #region Interface Implementations

        protected override string Tag => "GEOM";

        /// <summary>
        /// Parses the resource section by section from the stream's current position. Malformed
        /// fixed fields throw, while inconsistencies in the material block and bone count are only
        /// logged. Every list field is replaced, so nothing from an earlier read survives.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList serializer)
        {
            var br = new BinaryStreamWrapper(stream);
            ReadTag(stream);

            version = br.ReadUInt32();
            // Only versions 12 and 13 are understood; any other value aborts the read before
            // anything else is parsed.
            if (version != 0xC && version != 0xD)
            {
                throw new NotSupportedException();
            }

            // The key list is opened here so that the material block can resolve its links through
            // it. Its offset also marks where the bone array ends, which the bone count below
            // depends on.
            var links = new ResourceKeyList("tgi", 32, true, false, null);
            links.BeginRead(stream);


            shader = (ShaderType)br.ReadUInt32();

            if (shader != ShaderType.Invalid)
            {
                uint matlen = br.ReadUInt32();
                // Rejects a material length larger than the bytes left in the stream, before it is
                // cast to int and used to size the buffer. Example: a 1000-byte stream at position
                // 900 allows at most 100.
                if (matlen > stream.Length - stream.Position)
                {
                    throw new InvalidDataException("Geometry resource material block length exceeds the resource size.");
                }
                material = new MaterialBlock();
                // The material is parsed from its own buffer, so however much material.Read
                // consumes, the outer stream is already positioned just past the block.
                var matbuf = br.ReadBytes((int)matlen);
                using (var ms = new MemoryStream(matbuf))
                {
                    material.Read(ms, links);
                }
                // Round-trip check: the parsed material is written back into a scratch stream with
                // a throwaway key list, and then compared to the original bytes. Mismatches are
                // logged and never thrown, so the read continues either way.
                using (var ms = new MemoryStream())
                {
                    var testlinks = new ResourceKeyList("tgi", 32, true, false, null);
                    material.Write(ms, testlinks);
                    if (!(ms.Position == (long)matlen))
                    {
                        BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has an invalid length."));
                    }
                    ms.Position = 0;
                    var test = ms.ToArray();
                    // Compares only the overlapping prefix. Example: matlen 64 and a 60-byte
                    // rewrite compare bytes 0 to 59. Each differing byte produces its own log
                    // entry.
                    long compareLength = Math.Min(Math.Min((long)matlen, (long)matbuf.Length), (long)test.Length);
                    for (int i = 0; i < compareLength; i++)
                    {
                        if (matbuf[i] != test[i])
                        {
                            BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has invalid data in the padding bytes."));
                        }
                    }
                }
            }

            merge_group = br.ReadUInt32();
            sort_order = br.ReadUInt32();


            uint verticeArrayCount = br.ReadUInt32();

            vertex_format = new VertexFormat();
            // The format is read before any vertex, because its declarations decide which fields
            // each vertex has and in what order.
            vertex_format.Read(stream, null);

            vertices = new List<Vertex>();
            int stride = vertex_format.Stride;
            // Each vertex is decoded declaration by declaration. UV and Color may occur several
            // times, so they accumulate into lists in declaration order, and WriteData consumes
            // them in that same order.
            for (int i = 0; i < verticeArrayCount; i++)
            {
                Vertex v = new Vertex();
                var start = stream.Position;
                foreach (var decl in vertex_format.Declarations)
                {
                    float[] data = decl.ReadData(stream);
                    switch (decl.Usage)
                    {
                        case VertexElementUsage.Position:
                            v.Position = data;
                            break;
                        case VertexElementUsage.Normal:
                            v.Normal = data;
                            break;
                        case VertexElementUsage.UV:
                            var val = data;
                            if (v.UV == null) v.UV = new List<float[]>();
                            v.UV.Add(val);
                            break;
                        case VertexElementUsage.BlendIndex:
                            v.BlendIndices = data;
                            break;
                        case VertexElementUsage.BlendWeight:
                            v.BlendWeights = data;
                            break;
                        case VertexElementUsage.Tangent:
                            v.Tangents = data;
                            break;
                        case VertexElementUsage.Color:
                            if (v.Color == null) v.Color = new List<float[]>();
                            v.Color.Add(data);
                            break;
                        case VertexElementUsage.Index:
                            v.Index = data;
                            break;
                        default:
                            throw new InvalidDataException();
                    }
                }
                var end = stream.Position;
                // Bytes consumed by the declarations must equal the format's Stride. Otherwise
                // every following vertex would be misaligned, so the read stops here.
                if (end - start != stride)
                {
                    throw new InvalidDataException("Invalid vertex stride");
                }
                vertices.Add(v);
            }

            uint trianglesCount = br.ReadUInt32();
            // The byte that follows must be 2; WriteData always writes 1 and then 2 in these two
            // positions.
            var unk = br.ReadByte();
            if (unk != 2)
            {
                throw new InvalidDataException();
            }

            indices = new List<ushort>();
            uint indiceArrayCount = br.ReadUInt32();
            // Reads the count of 16-bit indices, not the count of triangles; a well-formed
            // triangle list has a multiple of three.
            for (int i = 0; i < indiceArrayCount; i++)
            {
                indices.Add(br.ReadUInt16());
            }

            uv_stitches = new List<UVStitchData>();
            int stiches = br.ReadInt32();
            for (int i = 0; i < stiches; i++)
            {
                UVStitchData stitch = new UVStitchData();
                stitch.Read(stream, null);
                uv_stitches.Add(stitch);
            }

            vertex_stitches = new List<VertexStitchData>();
            // Version 12 data has no vertex stitch section, so for it the list stays empty.
            if (version >= 13)
            {
                int vertex_stitch_count = br.ReadInt32();
                for (int i = 0; i < vertex_stitch_count; i++)
                {
                    VertexStitchData stitch = new VertexStitchData();
                    stitch.Read(stream, null);
                    vertex_stitches.Add(stitch);
                }
            }

            slot_ray_intersections = new List<SlotRayIntersectData>();
            int numSlots = br.ReadInt32();
            for (int i = 0; i < numSlots; i++)
            {
                // Each slot record receives this resource as its owner before it reads its own
                // bytes from the stream.
                SlotRayIntersectData slot = new SlotRayIntersectData(this);
                slot.Read(stream, null);
                slot_ray_intersections.Add(slot);
            }

            this.bones = new List<uint>();
            int numBones = br.ReadInt32();
            // This value is no guaranteed to be right.
            var numReportedBones = (links.offset - stream.Position) / 4;
            if (numReportedBones != numBones) BRADATOLog.Instance.Log(new InvalidDataException($"Geometry resource has invalid bone count {Key}"));
            for (int i = 0; i < numReportedBones; i++)
            {
                bones.Add(br.ReadUInt32());
            }


            // Closes the key list, which reads the keys that material links refer to.
            links.EndRead(stream);
        }
        /// <summary>
        /// Writes the sections in the same order ReadData reads them, and the key list collects the
        /// material's links between BeginWrite and EndWrite. The vertex stride is checked again per
        /// vertex, and it throws if the format and the vertex data disagree.
        /// </summary>
        public override void WriteData(Stream stream, IReferenceList serializer)
        {
            var bw = new BinaryStreamWrapper(stream);
            WriteTag(stream);

            bw.Write(version);

            var links = new ResourceKeyList("tgi", 32, true, false, null);
            links.BeginWrite(stream, true);

            // Write shader type
            bw.Write((uint)shader);
            if (shader != ShaderType.Invalid)
            {
                // Write size of material block then Material block
                byte[] data = null;
                // The material is written to memory first so that its length can precede it; the
                // shared links list receives any keys it references.
                using (MemoryStream ms = new MemoryStream())
                {
                    material.Write(ms, links);
                    ms.Position = 0;
                    data = ms.ToArray();
                }
                bw.Write((uint)data.Length);
                bw.Write(data);
            }

            bw.Write(merge_group);
            bw.Write(sort_order);

            // The count is written as an int, which occupies the same four bytes ReadData reads as
            // a uint.
            bw.Write(vertices.Count);
            vertex_format.Write(stream, null);
            int stride = vertex_format.Stride;
            foreach (Vertex v in vertices)
            {
                int idxTexCoord = 0;
                int idxClrIdx = 0;
                var start = stream.Position;
                // The order of declarations decides the byte layout. The n-th Color or UV
                // declaration takes entry n of the vertex's list, so a vertex with fewer entries
                // than declarations fails at the list indexer.
                foreach (var decl in vertex_format.Declarations)
                {
                    float[] data = null;
                    switch (decl.Usage)
                    {
                        case VertexElementUsage.Position:
                            data = v.Position;
                            break;
                        case VertexElementUsage.Normal:
                            data = v.Normal;
                            break;
                        case VertexElementUsage.Tangent:
                            data = v.Tangents;
                            break;
                        case VertexElementUsage.BlendIndex:
                            data = v.BlendIndices;
                            break;
                        case VertexElementUsage.BlendWeight:
                            data = v.BlendWeights;
                            break;
                        case VertexElementUsage.Color:
                            data = v.Color[idxClrIdx++];
                            break;
                        case VertexElementUsage.UV:
                            data = v.UV[idxTexCoord++];
                            break;
                        case VertexElementUsage.Index:
                            data = v.Index;
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                    decl.WriteData(stream, data);
                }
                var end = stream.Position;
                // Catches declarations whose written size differs from Stride, so a mismatched
                // vertex is never emitted silently.
                if (end - start != stride)
                {
                    throw new Exception("Invalid vertex stride");
                }
            }

            // Writes a constant 1 where ReadData reads trianglesCount, then the 2 that ReadData
            // requires.
            bw.Write((int)1);
            bw.Write((byte)2);

            bw.Write(indices.Count);
            foreach (ushort idx in indices)
            {
                bw.Write(idx);
            }

            bw.Write(uv_stitches.Count);
            foreach (var stitch in uv_stitches)
            {
                stitch.Write(stream, null);
            }

            // Must use the same version test as ReadData, or the vertex stitch section would shift
            // everything after it.
            if (version >= 13)
            {
                bw.Write(vertex_stitches.Count);
                foreach (var stitch in vertex_stitches)
                {
                    stitch.Write(stream, null);
                }
            }
            bw.Write(slot_ray_intersections.Count);
            foreach (var slot in slot_ray_intersections)
            {
                slot.Write(stream, null);
            }

            // The count is written explicitly even though ReadData derives the number of bones
            // from the key list offset.
            bw.Write(bones.Count);
            foreach (uint bone in bones)
            {
                bw.Write(bone);
            }
            // Closes the key list opened before the shader, including keys added while writing the
            // material.
            links.EndWrite(stream, true);
        }

        /// <summary>
        /// Edits vertex data in place. Four-component colours get body_type in their fourth
        /// channel, and any bone-weighted vertex has its blend weights rescaled so they total 255.
        /// Arrays are modified directly, so the change is visible through Vertices without
        /// reassignment.
        /// </summary>
        public void FixBoneBug(byte body_type)
        {
            foreach (Vertex v in this.vertices)
            {
                if (v.Color != null)
                {
                    foreach (float[] color in v.Color)
                    {
                        if (color.Length == 4)
                        {
                            // A colour whose first three channels sum to at least 765 (all 255) is
                            // replaced with 0, 127, 0; any other colour keeps its first three
                            // channels.
                            float blendSum = color.Take(3).Sum();
                            float threshold = 255 * 3;
                            if (blendSum >= threshold)
                            {
                                color[0] = 0x00;
                                color[1] = 0x7F;
                                color[2] = 0x00;
                                color[3] = body_type;
                            }
                            else if (color[3] != body_type)
                            {
                                color[3] = body_type;
                            }
                        }
                    }
                }

                if (v.BlendIndices != null)
                {
                    // Assumes BlendWeights is present with four entries whenever BlendIndices is
                    // set; the loops below index positions 0 to 3.
                    float sum = v.BlendWeights.Sum();

                    // if the blend weights are all zero (meaning bone 0 is fully weighted), make the weights equal to 0xFF; otherwise, a divide by zero error may occur
                    if (sum == 0)
                    {
                        // Example: weights 0,0,0,0 become 255,0,0,0, and with the sum now 255 the
                        // normalising loop leaves them unchanged.
                        v.BlendWeights[0] = 0xFF;
                        sum = 0xFF;
                    }

                    // Each weight is scaled by 255 / sum and floored. Example: 1,1,1,1 with sum 4
                    // gives 63.75, so each becomes 63, totalling 252.
                    for (int j = 0; j < 4; j++)
                    {
                        float weight = v.BlendWeights[j];
                        // in vanilla nude files, the weights always equal 0xFF.. Don't change the weights in this case.. the game will crash for some reason.
                        if (sum != 0xFF)
                        {
                            // normalize the weights
                            // https://msdn.microsoft.com/en-us/library/dd466337(v=vs.85).aspx#UBYTE4_Conversion
                            weight = weight / sum;
                            v.BlendWeights[j] = (float)Math.Floor(weight * 0xFF);
                        }
                    }
                    // make sure all blend weights add up to 0xFF
                    sum = v.BlendWeights.Sum();
                    // Flooring can leave the total short of 255. Continuing the example, the
                    // remainder 3 goes to the first weight equal to the maximum, giving
                    // 66,63,63,63.
                    if (sum != 0xFF)
                    {
                        float adjust = 0xFF - sum;
                        float max = v.BlendWeights.Max();
                        for (int k = 0; k < 4; k++)
                        {
                            float weight = v.BlendWeights[k];
                            if (weight == max)
                            {
                                v.BlendWeights[k] = weight + adjust;
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Type Info
        /// <summary>
        /// Resource type id; the parameterless constructor builds its key from this value.
        /// </summary>
        public static uint Type = 0x015A1849;
        #endregion

        /// <summary>
        /// Exposes the whole resource as one renderable mesh; it is hidden from property grids.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                // Builds a new MeshData on each access, with the 16-bit indices widened to int and
                // the vertex list copied to an array.
                return new[]
                {
                    new MeshData
                    {
                        Indices = Indices.Select(x => (int)x).ToArray(),
                        Verts = vertices.ToArray()
                    }
                };
            }
        }

        /// <summary>
        /// Rebuilds UvStitches from scratch. Vertices whose positions round to the same value at
        /// three decimals are grouped, and every vertex in a group of two or more gets a stitch
        /// listing the UVs of all group members, its own included. Every vertex needs a Position
        /// and at least one UV set.
        /// </summary>
        public void Stitch()
        {
            var uvstitches = new List<UVStitchData>();
            var alluvstitches = new Dictionary<string, List<Tuple<int, float[]>>>();
            for (int i = 0; i < Vertices.Count; i++)
            {
                var v = Vertices[i];
                // Example: positions 0.1234,1,0 and 0.1231,1,0 both produce the key "0.123,1,0"
                // and fall into the same group.
                var key = string.Join(",", v.Position.Select(x => Math.Round(x, 3).ToString()));
                if (!alluvstitches.ContainsKey(key))
                {
                    alluvstitches[key] = new List<Tuple<int, float[]>>();
                }
                // Only the last UV set of each vertex is used, with each component made
                // non-negative.
                alluvstitches[key].Add(new Tuple<int, float[]>(i, v.UV.Last().Select(Math.Abs).ToArray()));
            }
            foreach (var but in alluvstitches.Values)
            {
                // A single vertex at a position has nothing to stitch to, so it gets no entry.
                if (but.Count > 1)
                {
                    var stitches = but.Select(x => x.Item2);
                    foreach (var vidx in but)
                    {
                        var toadd = new UVStitchData();
                        toadd.VertexIndex = (uint)vidx.Item1;
                        // Each vertex gets its own list copy, so editing one stitch's list does
                        // not affect the others in its group.
                        toadd.Stitches = stitches.ToList();
                        uvstitches.Add(toadd);
                    }
                }
            }
            // Assigned through the property so that listeners see the change notification.
            this.UvStitches = uvstitches;
        }
        /// <summary>
        /// Returns the arithmetic mean of the points. An empty sequence divides zero by zero and
        /// yields NaN components.
        /// </summary>
        public Vector3D CenterOfFace(IEnumerable<Vector3D> points)
        {
            int count = points.Count();
            double num = points.Sum<Vector3D>(x => x.X) / (double)count;
            double num2 = points.Sum<Vector3D>(x => x.Y) / (double)count;
            double num3 = points.Sum<Vector3D>(x => x.Z) / (double)count;
            return new Vector3D(num, num2, num3);
        }
        /// <summary>
        /// Returns the index of the triangle whose vertex centroid lies nearest the given point, or
        /// -1 when there are fewer than three indices. Leftover indices beyond the last full triple
        /// are ignored.
        /// </summary>
        static int ClosestFacePoints(GeometryResource geom, Point3D slot_ray_point)
        {
            int facesCount = geom.Indices.Count / 3;

            Vector3D closest_centerPointToFace = new Vector3D();
            int closest_meshFaceIdx = -1;

            for (int faceIdx = 0; faceIdx < facesCount; faceIdx++)
            {

                var face_verts = new[] {
                        geom.Vertices[geom.Indices[faceIdx * 3]],
                        geom.Vertices[geom.Indices[faceIdx * 3+1]],
                        geom.Vertices[geom.Indices[faceIdx * 3+2]],
                    };

                Vector3D faceCenterPt = geom.CenterOfFace(face_verts.Select(x => x.Position).Select(x => new Vector3D(x[0], x[1], x[2])));
                // Point3D minus Vector3D yields a Point3D, so the offset is copied into a Vector3D
                // to get its Length.
                Point3D co_fc_vec = slot_ray_point - faceCenterPt;
                Vector3D diff = new Vector3D(co_fc_vec.X, co_fc_vec.Y, co_fc_vec.Z);

                // The strict less-than keeps the earlier face on a tie.
                if (closest_meshFaceIdx < 0 || diff.Length < closest_centerPointToFace.Length)
                {
                    closest_meshFaceIdx = faceIdx;
                    closest_centerPointToFace = diff;
                }
            }
            return closest_meshFaceIdx;
        }
        /// <summary>
        /// Loads the adult or child rig by the 64-bit FNV hash of its name, using group 0 and the
        /// rig type, and then delegates to the rig overload. Returns early when there are no slot
        /// rays, so no rig lookup happens then.
        /// </summary>
        public void AdjustSlotRays(CASPartResource casp, IResourceProvider resources, bool fix_offsets=false, bool adjust_thigh_targets = false)
        {
            if (this.slot_ray_intersections == null || !this.slot_ray_intersections.Any()) return;

            ulong rigHash = 0;
            if (casp.AgeGender.Child)
                rigHash = FNV.Hash64("cuRig");
            else
                rigHash = FNV.Hash64("auRig");

            var rig = resources.Find(RigResource.Type, 0, rigHash).Data<RigResource>();

            AdjustSlotRays(casp, rig, fix_offsets, adjust_thigh_targets);
        }
        /// <summary>
        /// For each slot ray, locates its bone in the rig and, if asked, moves the ray's X offset
        /// onto the mesh surface near that bone. It then points the ray at the three indices of the
        /// face nearest the bone.
        /// </summary>
        public void AdjustSlotRays(CASPartResource casp, RigResource rig, bool fix_offsets = false, bool adjust_thigh_targets = false)
        {
            if (this.slot_ray_intersections == null || !this.slot_ray_intersections.Any()) return;
            if (this.SlotRayIntersections.Any())
            { 
                foreach (var item in this.SlotRayIntersections)
                {
                    // SlotIndex is used directly as a position in the rig's bone list; an index
                    // outside it throws.
                    var bone = rig.Bones[(int)item.SlotIndex];
                    var b = bone.AbsoluteTransform;
                    // OffsetX, OffsetY and OffsetZ of the absolute transform are its translation,
                    // that is, the bone's position.
                    var bone_center = new Point3D(b.OffsetX, b.OffsetY, b.OffsetZ);

                    var epsilon = 0.2;
                    if (adjust_thigh_targets)
                    {
                        // Selects vertices within 0.2 of the bone in both Y and Z, a band running
                        // along X through the bone.
                        var verts_near_bone_slot = this.vertices.Where(x => Math.Abs(x.Position[1] - bone_center.Y) <= epsilon && Math.Abs(x.Position[2] - bone_center.Z) <= epsilon).ToArray();
                        if (!verts_near_bone_slot.Any())
                        {
                            // Skipping here also skips the face reassignment below, so this slot
                            // keeps its previous Indices.
                            continue;
                        }
                        var min_x = verts_near_bone_slot.Min(y => y.Position[0]);
                        var max_x = verts_near_bone_slot.Max(y => y.Position[0]);
                        var offset_from_intersect_os = item.OffsetFromIntersectionOs;
                        var adjust_x = bone_center.X;
                        switch (bone.Name)
                        {
                            case "b__R_ThighTarget_slot":
                            case "b__R_HandDangle_slot":
                                // Example: if the band's smallest X is -0.3, vertices with X above
                                // -0.15 are kept; among -0.1 and 0.05 the smallest, -0.1, becomes
                                // the target.
                                adjust_x = verts_near_bone_slot.Where(x => x.Position[0] > min_x/2).Min(x => x.Position[0]);
                                offset_from_intersect_os.X = adjust_x - item.SlotAveragePosOs.X;
                                break;
                            case "b__R_outThighTarget_slot":
                                // The outer right targets take the band's outermost negative-side
                                // vertex, without the halfway filter.
                                adjust_x = verts_near_bone_slot.Min(x => x.Position[0]);
                                offset_from_intersect_os.X = adjust_x - item.SlotAveragePosOs.X;
                                break;
                            case "b__L_ThighTarget_slot":
                            case "b__L_HandDangle_slot":
                                // Mirror of the right case: among vertices with X below half the
                                // band's largest X, the largest is taken.
                                adjust_x = verts_near_bone_slot.Where(x => x.Position[0] < max_x/2).Max(x => x.Position[0]);
                                offset_from_intersect_os.X = adjust_x - item.SlotAveragePosOs.X;
                                break;
                            case "b__L_outThighTarget_slot":
                                // The outer left targets take the band's largest X, without the
                                // halfway filter.
                                adjust_x = verts_near_bone_slot.Max(x => x.Position[0]);
                                offset_from_intersect_os.X = adjust_x - item.SlotAveragePosOs.X;
                                break;
                            default:
                                break;
                        }
                        // The offset is edited in a local and assigned back; if the property's
                        // type is a value type, this assignment is what stores the change. Bone
                        // names not listed leave the offset unchanged.
                        item.OffsetFromIntersectionOs = offset_from_intersect_os;
                    }
                    int faceIdx = ClosestFacePoints(this, bone_center);

                    // With faceIdx of -1, Skip treats the negative count as zero, so the slot
                    // receives whatever leading indices exist.
                    var new_faceindices = Indices.Skip(faceIdx * 3).Take(3).ToArray();
                    item.Indices = new_faceindices;
                }
            }
        }

        #region Statics
        /// <summary>
        /// Bone names in a fixed order; ValidBoneHashes is built from this array in the same order.
        /// </summary>
        private static string[] ValidBones =
        {
            "b__ROOT__",
            "b__ROOT_bind__",
            "b__Spine0__",
            "b__Spine1__",
            "b__Spine2__",
            "b__Neck__",
            "b__Head__",
            "b__CAS_Glasses__",
            "b__L_Cheek__",
            "b__L_Squint__",
            "b__CAS_L_EyeArea__",
            "b__L_InBrow__",
            "b__L_MidBrow__",
            "b__L_OutBrow__",
            "b__CAS_L_EyeScale__",
            "b__L_LoLid__",
            "b__L_UpLid__",
            "b__L_Eye__",
            "b__R_Cheek__",
            "b__R_Squint__",
            "b__CAS_R_EyeArea__",
            "b__R_InBrow__",
            "b__R_MidBrow__",
            "b__R_OutBrow__",
            "b__CAS_R_EyeScale__",
            "b__R_LoLid__",
            "b__R_UpLid__",
            "b__R_Eye__",
            "b__CAS_NoseArea__",
            "b__CAS_NoseTip__",
            "b__CAS_NoseBridge__",
            "b__CAS_L_Nostril__",
            "b__CAS_R_Nostril__",
            "b__CAS_UpperMouthArea__",
            "b__L_Mouth__",
            "b__L_UpLip__",
            "b__R_Mouth__",
            "b__R_UpLip__",
            "b__UpLip__",
            "b__mouth_slot",
            "b__Jaw__",
            "b__CAS_LowerMouthArea__",
            "b__LoLip__",
            "b__L_LoLip__",
            "b__R_LoLip__",
            "b__CAS_JawComp__",
            "b__CAS_Chin__",
            "b__L_Earring_slot",
            "b__R_Earring_slot",
            "b__Neck_slot",
            "b__backNeck_slot",
            "b__L_chestTarget_slot",
            "b__L_shoulderbladeTarget_slot",
            "b__R_chestTarget_slot",
            "b__R_shoulderbladeTarget_slot",
            "b__R_Clavicle__",
            "b__R_ShoulderTarget_slot",
            "b__R_UpperArm__",
            "b__R_Forearm__",
            "b__R_ForearmTwist__",
            "b__R_Bracelet_slot",
            "b__R_Hand__",
            "b__R_Stigmata",
            "b__R_Thumb0__",
            "b__R_Thumb1__",
            "b__R_Thumb2__",
            "b__R_Pinky0__",
            "b__R_Pinky1__",
            "b__R_Pinky2__",
            "b__R_Ring0__",
            "b__R_Ring1__",
            "b__R_Ring2__",
            "b__R_Ring_slot",
            "b__R_Mid0__",
            "b__R_Mid1__",
            "b__R_Mid2__",
            "b__R_Index0__",
            "b__R_Index1__",
            "b__R_Index2__",
            "b__R_ForearmTarget_slot",
            "b__R_Elbow__",
            "b__R_ShoulderTwist__",
            "b__R_outShortSleeve_slot",
            "b__L_Clavicle__",
            "b__L_UpperArm__",
            "b__L_Forearm__",
            "b__L_ForearmTwist__",
            "b__L_Bracelet_slot",
            "b__L_Hand__",
            "b__L_Stigmata",
            "b__L_Thumb0__",
            "b__L_Thumb1__",
            "b__L_Thumb2__",
            "b__L_Index0__",
            "b__L_Index1__",
            "b__L_Index2__",
            "b__L_Mid0__",
            "b__L_Mid1__",
            "b__L_Mid2__",
            "b__L_Ring0__",
            "b__L_Ring1__",
            "b__L_Ring2__",
            "b__L_Ring_slot",
            "b__L_Pinky0__",
            "b__L_Pinky1__",
            "b__L_Pinky2__",
            "b__L_ForearmTarget_slot",
            "b__L_Elbow__",
            "b__L_ShoulderTwist__",
            "b__L_outShortSleeve_slot",
            "b__L_ShoulderTarget_slot",
            "b__R_ArmExportPole__",
            "b__L_ArmExportPole__",
            "b__R_HandDangle_slot",
            "b__L_HandDangle_slot",
            "b__CAS_L_Breast__",
            "b__L_breastTarget_slot",
            "b__L_frontTorsoTarget_slot",
            "b__L_sideBackTorsoTarget_slot",
            "b__CAS_R_Breast__",
            "b__R_breastTarget_slot",
            "b__R_frontTorsoTarget_slot",
            "b__R_sideBackTorsoTarget_slot",
            "b__R_BackTarget_slot",
            "b__L_BackTarget_slot",
            "b__Carry__",
            "b__R_carry_slot",
            "b__L_carry_slot",
            "b__L_backBellyTarget_slot",
            "b__L_BellyTarget_slot",
            "b__L_frontBellyTarget_slot",
            "b__R_backBellyTarget_slot",
            "b__R_BellyTarget_slot",
            "b__R_frontBellyTarget_slot",
            "b__L_lowBackTarget_slot",
            "b__R_lowBackTarget_slot",
            "b__Pelvis__",
            "b__L_Thigh__",
            "b__L_Calf__",
            "b__L_Foot__",
            "b__L_Toe__",
            "b__L_frontCalfTarget_slot",
            "b__L_inCalfTarget_slot",
            "b__L_KneeTarget_slot",
            "b__L_Skirt__",
            "b__L_ThighTwist__",
            "b__L_LegExportPole__",
            "b__L_outThighTarget_slot",
            "b__L_ThighFrontTarget_slot",
            "b__R_Thigh__",
            "b__R_Calf__",
            "b__R_Foot__",
            "b__R_Toe__",
            "b__R_frontCalfTarget_slot",
            "b__R_inCalfTarget_slot",
            "b__R_KneeTarget_slot",
            "b__R_Skirt__",
            "b__R_ThighTwist__",
            "b__R_LegExportPole__",
            "b__R_outThighTarget_slot",
            "b__R_ThighFrontTarget_slot",
            "b__L_ThighTarget_slot",
            "b__R_ThighTarget_slot",
            "b__R_Prop__",
            "b__L_Prop__",
        };
        /// <summary>
        /// Static initialisers run in textual order, so this must stay below ValidBones or it would
        /// read a null array.
        /// </summary>
        private static uint[] ValidBoneHashes = ValidBones.Select(x => FNV.Hash32(x)).ToArray();

        /// <summary>
        /// Maps the indices 0 to 164 to bone names.
        /// </summary>
        public static Dictionary<int, string> BoneNames = new Dictionary<int, string>()
            {
                { 0 , "b__ROOT__"},
                { 1, "b__ROOT_bind__"},
                { 2, "b__Spine0__"},
                { 3, "b__Spine1__"},
                { 4, "b__Spine2__"},
                { 5, "b__Neck__"},
                { 6, "b__Head__"},
                { 7, "b__CAS_Glasses__"},
                { 8, "b__L_Cheek__"},
                { 9, "b__L_Squint__"},
                { 10, "b__CAS_L_EyeArea__"},
                { 11, "b__L_InBrow__"},
                { 12, "b__L_MidBrow__"},
                { 13, "b__L_OutBrow__"},
                { 14, "b__CAS_L_EyeScale__"},
                { 15, "b__L_LoLid__"},
                { 16, "b__L_UpLid__"},
                { 17, "b__L_Eye__"},
                { 18, "b__R_Cheek__"},
                { 19, "b__R_Squint__"},
                { 20, "b__CAS_R_EyeArea__"},
                { 21, "b__R_InBrow__"},
                { 22, "b__R_MidBrow__"},
                { 23, "b__R_OutBrow__"},
                { 24, "b__CAS_R_EyeScale__"},
                { 25, "b__R_LoLid__"},
                { 26, "b__R_UpLid__"},
                { 27, "b__R_Eye__"},
                { 28, "b__CAS_NoseArea__"},
                { 29, "b__CAS_NoseTip__"},
                { 30, "b__CAS_NoseBridge__"},
                { 31, "b__CAS_L_Nostril__"},
                { 32, "b__CAS_R_Nostril__"},
                { 33, "b__CAS_UpperMouthArea__"},
                { 34, "b__L_Mouth__"},
                { 35, "b__L_UpLip__"},
                { 36, "b__R_Mouth__"},
                { 37, "b__R_UpLip__"},
                { 38, "b__UpLip__"},
                { 39, "b__mouth_slot"},
                { 40, "b__Jaw__"},
                { 41, "b__CAS_LowerMouthArea__"},
                { 42, "b__LoLip__"},
                { 43, "b__L_LoLip__"},
                { 44, "b__R_LoLip__"},
                { 45, "b__CAS_JawComp__"},
                { 46, "b__CAS_Chin__"},
                { 47, "b__L_Earring_slot"},
                { 48, "b__R_Earring_slot"},
                { 49, "b__Neck_slot"},
                { 50, "b__backNeck_slot"},
                { 51, "b__L_chestTarget_slot"},
                { 52, "b__L_shoulderbladeTarget_slot"},
                { 53, "b__R_chestTarget_slot"},
                { 54, "b__R_shoulderbladeTarget_slot"},
                { 55, "b__R_Clavicle__"},
                { 56, "b__R_ShoulderTarget_slot"},
                { 57, "b__R_UpperArm__"},
                { 58, "b__R_Forearm__"},
                { 59, "b__R_ForearmTwist__"},
                { 60, "b__R_Bracelet_slot"},
                { 61, "b__R_Hand__"},
                { 62, "b__R_Stigmata"},
                { 63, "b__R_Thumb0__"},
                { 64, "b__R_Thumb1__"},
                { 65, "b__R_Thumb2__"},
                { 66, "b__R_Pinky0__"},
                { 67, "b__R_Pinky1__"},
                { 68, "b__R_Pinky2__"},
                { 69, "b__R_Ring0__"},
                { 70, "b__R_Ring1__"},
                { 71, "b__R_Ring2__"},
                { 72, "b__R_Ring_slot"},
                { 73, "b__R_Mid0__"},
                { 74, "b__R_Mid1__"},
                { 75, "b__R_Mid2__"},
                { 76, "b__R_Index0__"},
                { 77, "b__R_Index1__"},
                { 78, "b__R_Index2__"},
                { 79, "b__R_ForearmTarget_slot"},
                { 80, "b__R_Elbow__"},
                { 81, "b__R_ShoulderTwist__"},
                { 82, "b__R_outShortSleeve_slot"},
                { 83, "b__L_Clavicle__"},
                { 84, "b__L_UpperArm__"},
                { 85, "b__L_Forearm__"},
                { 86, "b__L_ForearmTwist__"},
                { 87, "b__L_Bracelet_slot"},
                { 88, "b__L_Hand__"},
                { 89, "b__L_Stigmata"},
                { 90, "b__L_Thumb0__"},
                { 91, "b__L_Thumb1__"},
                { 92, "b__L_Thumb2__"},
                { 93, "b__L_Index0__"},
                { 94, "b__L_Index1__"},
                { 95, "b__L_Index2__"},
                { 96, "b__L_Mid0__"},
                { 97, "b__L_Mid1__"},
                { 98, "b__L_Mid2__"},
                { 99, "b__L_Ring0__"},
                { 100, "b__L_Ring1__"},
                { 101, "b__L_Ring2__"},
                { 102, "b__L_Ring_slot"},
                { 103, "b__L_Pinky0__"},
                { 104, "b__L_Pinky1__"},
                { 105, "b__L_Pinky2__"},
                { 106, "b__L_ForearmTarget_slot"},
                { 107, "b__L_Elbow__"},
                { 108, "b__L_ShoulderTwist__"},
                { 109, "b__L_outShortSleeve_slot"},
                { 110, "b__L_ShoulderTarget_slot"},
                { 111, "b__R_ArmExportPole__"},
                { 112, "b__L_ArmExportPole__"},
                { 113, "b__R_HandDangle_slot"},
                { 114, "b__L_HandDangle_slot"},
                { 115, "b__CAS_L_Breast__"},
                { 116, "b__L_breastTarget_slot"},
                { 117, "b__L_frontTorsoTarget_slot"},
                { 118, "b__L_sideBackTorsoTarget_slot"},
                { 119, "b__CAS_R_Breast__"},
                { 120, "b__R_breastTarget_slot"},
                { 121, "b__R_frontTorsoTarget_slot"},
                { 122, "b__R_sideBackTorsoTarget_slot"},
                { 123, "b__R_BackTarget_slot"},
                { 124, "b__L_BackTarget_slot"},
                { 125, "b__Carry__"},
                { 126, "b__R_carry_slot"},
                { 127, "b__L_carry_slot"},
                { 128, "b__L_backBellyTarget_slot"},
                { 129, "b__L_BellyTarget_slot"},
                { 130, "b__L_frontBellyTarget_slot"},
                { 131, "b__R_backBellyTarget_slot"},
                { 132, "b__R_BellyTarget_slot"},
                { 133, "b__R_frontBellyTarget_slot"},
                { 134, "b__L_lowBackTarget_slot"},
                { 135, "b__R_lowBackTarget_slot"},
                { 136, "b__Pelvis__"},
                { 137, "b__L_Thigh__"},
                { 138, "b__L_Calf__"},
                { 139, "b__L_Foot__"},
                { 140, "b__L_Toe__"},
                { 141, "b__L_frontCalfTarget_slot"},
                { 142, "b__L_inCalfTarget_slot"},
                { 143, "b__L_KneeTarget_slot"},
                { 144, "b__L_Skirt__"},
                { 145, "b__L_ThighTwist__"},
                { 146, "b__L_LegExportPole__"},
                { 147, "b__L_outThighTarget_slot"},
                { 148, "b__L_ThighFrontTarget_slot"},
                { 149, "b__R_Thigh__"},
                { 150, "b__R_Calf__"},
                { 151, "b__R_Foot__"},
                { 152, "b__R_Toe__"},
                { 153, "b__R_frontCalfTarget_slot"},
                { 154, "b__R_inCalfTarget_slot"},
                { 155, "b__R_KneeTarget_slot"},
                { 156, "b__R_Skirt__"},
                { 157, "b__R_ThighTwist__"},
                { 158, "b__R_LegExportPole__"},
                { 159, "b__R_outThighTarget_slot"},
                { 160, "b__R_ThighFrontTarget_slot"},
                { 161, "b__L_ThighTarget_slot"},
                { 162, "b__R_ThighTarget_slot"},
                { 163, "b__R_Prop__"},
                { 164, "b__L_Prop__"},
            };
        #endregion

    }




}

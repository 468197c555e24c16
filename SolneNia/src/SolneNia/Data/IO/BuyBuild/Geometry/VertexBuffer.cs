/*
 * Keeps the raw bytes of a vertex buffer block and decodes them into vertices on demand. ReadData
 * takes the tag, the version, a field that must be zero and the index of a VertexSwizzleInfo
 * block, then copies every remaining byte into the nested Buffer. WriteData writes the same header
 * and then the whole buffer. Decoding goes through Buffer.ReadVertices, which seeks to a mesh's
 * stream offset and reads one vertex after another using the mesh's ModelVertexFormat, turning
 * each stored element into floats. Equality and hashing rest on the header values and the exact
 * buffer bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexBuffer : LinkedResource, IEquatable<VertexBuffer>
    {
        public static uint Type = 0x1D0E6FBu;

        private uint version;

        private uint unknown;

        private ResourceLink swizzle_info;

        private Buffer buffer;

        public Buffer BufferData
        {
            get { return buffer; }
            set
            {
                buffer = value;
                OnPropertyChanged("BufferData");
            }
        }

        public uint Unknown
        {
            get { return unknown; }
            set
            {
                unknown = value;
                OnPropertyChanged("Unknown");
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                version = value;
                OnPropertyChanged("Version");
            }
        }

        [ExpandableObject]
        public ResourceLink SwizzleInfo
        {
            get { return swizzle_info; }
            set
            {
                swizzle_info = value;
                OnPropertyChanged("SwizzleInfo");
            }
        }

        protected override string Tag
        {
            get { return "VBUF"; }
        }

        /// <summary>
        /// Leaves the buffer null until ReadData runs or BufferData is set, so the vertex and raw
        /// methods need one of those first.
        /// </summary>
        public VertexBuffer(IResourceKey key)
            : base(key)
        {
        }
        public VertexBuffer()
            : this(new ResourceKey(Type))
        {
        }

        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = io.ReadUInt32();
            unknown = io.ReadUInt32();
            // Only zero is accepted here; any other value stops the read before the swizzle index
            // or the data are consumed.
            if (unknown != 0)
                throw new InvalidDataException(string.Format("Unexpected value in vertex buffer {0}", Key));
            // The stored integer is an index into the surrounding block list. The references
            // argument must be an ILinkedResourceProvider or the cast throws, and WriteData turns
            // the link back into an index with GetBlockIndex.
            swizzle_info = ((ILinkedResourceProvider)references).GetBlock<VertexSwizzleInfo>(io.ReadInt32());
            
            buffer = new Buffer();
            // Everything after the header belongs to the buffer, so the stream must end where this
            // block ends.
            buffer.IO.Write(io.ReadBytes((int)stream.Length - (int)stream.Position));
            // Rewinds after filling so that later reads of the buffer start at its first byte.
            buffer.Stream.Position = 0;
        }

        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            io.Write(version);
            io.Write(unknown);
            io.Write(references.GetBlockIndex(swizzle_info));
            // Rewinds first so the full buffer is copied, wherever earlier reads or writes left
            // the position.
            this.buffer.Stream.Position = 0;
            this.buffer.Stream.CopyTo(stream);

        }

        public Vertex[] ReadVertices(ModelMesh mesh)
        {
            return buffer.ReadVertices(mesh);
        }

        /// <summary>
        /// The mesh's vertices; for a geometry state of the mesh, only that state's range, from its
        /// MinVertexIndex on (the indices of IndexBuffer.GetIndices for the same state count from there).
        /// </summary>
        public Vertex[] ReadVertices(ModelMesh mesh, uint? state)
        {
            var vertices = buffer.ReadVertices(mesh);
            // A null state, or a state with no matching geometry state, returns every vertex of
            // the mesh.
            var geostate = state == null ? null : mesh.GeometryStates.FirstOrDefault(x => x.State == state);
            if (geostate == null)
                return vertices;
            return vertices.Skip(geostate.MinVertexIndex).Take(geostate.VertexCount).ToArray();
        }

        public void Clear()
        {
            // Replaces the buffer's stream with an empty one, dropping all its bytes.
            buffer.Clear();
        }

        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public System.IO.Stream BufferStream
        {
            get { return buffer.Stream; }
        }

        /// <summary>
        /// Writes at the stream's current position, so call order and any seeks decide where the
        /// bytes land.
        /// </summary>
        public void WriteRaw(byte[] data)
        {
            buffer.Stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads from the current position and advances it; if fewer than length bytes remain, the
        /// rest of the array stays zero.
        /// </summary>
        public byte[] ReadRaw(int length)
        {
            byte[] data = new byte[length];
            buffer.Stream.Read(data, 0, data.Length);
            return data;
        }

        #region IEquatable imp
        public override int GetHashCode()
        {
            // XOR of the key, the header values, the swizzle link and the buffer's content hash;
            // Equals relies on this to cover every field except the buffer bytes.
            return Key.GetHashCode() ^
                   version.GetHashCode() ^
                   unknown.GetHashCode() ^
                   (swizzle_info != null ? swizzle_info.GetHashCode() : 0) ^
                   buffer.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as VertexBuffer;
            if (other == null) return false;
            return Equals(other);
        }

        public bool Equals(VertexBuffer other)
        {
            if (other == null) return false;
            // The hashes are checked first, then the exact buffer bytes; the other fields are
            // compared only through the hash.
            return other.GetHashCode() == GetHashCode() && buffer.Equals(other.buffer);
        }
        #endregion

        /// <summary>
        /// Owns a MemoryStream together with a BinaryStreamWrapper bound to it; reading vertices
        /// moves the stream position.
        /// </summary>
        public class Buffer : IEquatable<Buffer>
        {
            private MemoryStream stream;
            private BinaryStreamWrapper io;

            public Buffer()
            {
                Clear();
            }

            public void Clear()
            {
                // The stream and the wrapper are replaced together so that the wrapper reads and
                // writes the current stream.
                this.stream = new MemoryStream();
                this.io = new BinaryStreamWrapper(stream);
            }

            [JsonIgnore]
            public MemoryStream Stream { get { return stream; } set { stream = value; } }

            [JsonIgnore]
            public BinaryStreamWrapper IO { get { return io; } set { io = value; } }

            [System.ComponentModel.Browsable(false)]
            public byte[] RawData
            {
                // Copies the whole stream and puts the position back, so reading RawData does not
                // disturb a read or write in progress.
                get
                {
                    byte[] data = new byte[stream.Length];
                    long p = stream.Position;
                    stream.Position = 0;
                    stream.Read(data, 0, data.Length);
                    stream.Position = p;
                    return data;
                }
                set
                {
                    // Clearing first drops any old bytes beyond the new data's length.
                    Clear();
                    stream.Position = 0;
                    stream.Write(value, 0, value.Length);
                }
            }

            /// <summary>
            /// Decodes mesh.VertexCount vertices starting at mesh.StreamOffset, each read right
            /// after the previous one. The declarations' Offset values and the stride are not
            /// consulted, so declarations must be listed in byte order with no gaps between
            /// elements.
            /// </summary>
            public Vertex[] ReadVertices(ModelMesh mesh)
            {
                stream.Position = mesh.StreamOffset;
                var uvscales = mesh.UVScales;
                var v = new Vertex[mesh.VertexCount];
                var rtf = mesh.GetVertexFormat();
                for (int i = 0; i < mesh.VertexCount; i++)
                {
                    try
                    {
                        v[i] = ReadVertex(rtf, uvscales);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                return v;
            }

            /// <summary>
            /// Reads one element per declaration in list order. UV and Color elements are appended
            /// to lists so several usage indices can coexist, while every other usage keeps only
            /// the last element read.
            /// </summary>
            public Vertex ReadVertex(ModelVertexFormat vrtf, float[] uvscales)
            {
                Vertex v = new Vertex();
                foreach (var d in vrtf.Declarations)
                {
                    var usage = d.Usage;
                    int index = d.UsageIndex;
                    // A usage index with no matching UV scale falls back to the first scale, so
                    // uvscales needs at least one entry.
                    if (index >= uvscales.Length) index = 0;
                    var fx = this.ReadElement(d, uvscales[index]);
                    switch (usage)
                    {
                        case ModelVertexElementUsage.Position: v.Position = fx; break;
                        case ModelVertexElementUsage.Normal: v.Normal = fx; break;
                        case ModelVertexElementUsage.UV:
                            {
                                if (v.UV == null)
                                {
                                    v.UV = new System.Collections.Generic.List<float[]>();
                                }
                                v.UV.Add(fx);
                                break;
                            }
                        case ModelVertexElementUsage.BlendIndex: v.BlendIndices = fx; break;
                        case ModelVertexElementUsage.BlendWeight: v.BlendWeights = fx; break;
                        case ModelVertexElementUsage.Color:
                            {
                                if (v.Color == null)
                                {
                                    v.Color = new System.Collections.Generic.List<float[]>();
                                }
                                v.Color.Add(fx);
                                break;
                            }
                        case ModelVertexElementUsage.Tangent: v.Tangents = fx; break;
                        default:
                            // An unlisted usage stops decoding after this declaration's bytes have
                            // already been read.
                            throw new NotSupportedException("Usage type " + usage + " is not supported.");
                    }
                }
                return v;
            }

            /// <summary>
            /// Turns one stored element into floats, reading from the buffer's current position.
            /// The branch depends first on whether the format is a float type, then on the usage,
            /// then on the packed format.
            /// </summary>
            private float[] ReadElement(ModelVertexDeclaration d, float uv_scale)
            {
                int count = ModelVertexFormat.FloatCountForFormat(d.Format);
                float[] fx = new float[count];
                var format = d.Format;
                var usage = d.Usage;
                // Float formats are copied as they are, whatever the usage.
                if (new[] { ModelVertexElementFormat.Float, ModelVertexElementFormat.Float2, ModelVertexElementFormat.Float3, ModelVertexElementFormat.Float4 }.Contains(format))
                {
                    for (int i = 0; i < count; i++)
                    {
                        fx[i] = io.ReadFloat();
                    }
                }
                else if (usage == ModelVertexElementUsage.UV)
                {
                    switch (format)
                    {
                        case ModelVertexElementFormat.Short2:
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    // Each 16-bit value is read unsigned and multiplied by the
                                    // mesh's UV scale; for example, 1000 with a scale of 0.001
                                    // gives 1.
                                    fx[i] = io.ReadUInt16() * uv_scale;
                                }
                                break;
                            }
                        case ModelVertexElementFormat.Short4:
                        case ModelVertexElementFormat.UShort4N:
                            {
                                // Four shorts are read but only three values kept: the first two
                                // are divided by 0x7FFF and the fourth by 0x1FF, and the third is
                                // discarded. The UV scale is not applied here; for example, 16384
                                // gives about 0.50002.
                                float[] s = new float[] { io.ReadInt16(), io.ReadInt16(), io.ReadInt16(), io.ReadInt16() };
                                fx = new float[] { s[0] / 0x7FFF, s[1] / 0x7FFF, s[3] / 0x1FF };
                                break;
                            }
                        // Any other packed UV format, Short4N included, throws
                        // NotImplementedException.
                        default: throw new NotImplementedException();
                    }
                }
                else if (new[] { ModelVertexElementFormat.UByte4, ModelVertexElementFormat.UByte4N }.Contains(format))
                {
                    switch (usage)
                    {
                        case ModelVertexElementUsage.BlendIndex:
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    // Blend indices stay as raw byte values from 0 to 255.
                                    fx[i] = io.ReadByte();
                                }
                                break;
                            }
                        case ModelVertexElementUsage.BlendWeight:
                        case ModelVertexElementUsage.Color:
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    // Weights and colors are normalized, so 255 becomes 1 and 0
                                    // stays 0.
                                    fx[i] = io.ReadByte() / 255f;
                                }
                                break;
                            }
                        case ModelVertexElementUsage.Normal:
                        case ModelVertexElementUsage.Tangent:
                            {
                                // The three bytes are reversed, so the last stored byte becomes
                                // the first component.
                                byte[] x = new byte[] { io.ReadByte(), io.ReadByte(), io.ReadByte() }.Reverse().ToArray();
                                byte w = io.ReadByte();
                                for (int i = 0; i < x.Length; i++)
                                {
                                    byte b = x[i];
                                    // Maps each byte into the range -1 to 1: 0 gives -1, 127 gives
                                    // 0 and 255 gives 1.
                                    fx[i] = (b == 0) ? -1 : (((b + 1) / 128f) - 1);
                                }
                                // The fourth byte sets the fourth component to -1 when it is 1 and
                                // to 1 for any value other than 1 and 0x80. A value of 0x80
                                // instead zeroes the third component and leaves the fourth at 0.
                                switch (w)
                                {
                                    case 1:
                                        fx[3] = -1;
                                        break;
                                    case 0x80:
                                        fx[2] = 0;
                                        break;
                                    default:
                                        fx[3] = 1;
                                        break;
                                }
                                break;
                            }
                    }
                }
                else if (format == ModelVertexElementFormat.Short2)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Non-UV Short2 values are read signed and divided by 65535, so 32767
                        // gives about 0.49999.
                        fx[i] = io.ReadInt16() / 65535f;
                    }
                }
                else if (format == ModelVertexElementFormat.Short4)
                {
                    short[] s = new short[] { io.ReadInt16(), io.ReadInt16(), io.ReadInt16() };
                    // The fourth stored value is read unsigned and used as the divisor for the
                    // first three, and 0 is replaced by 0x7FF; for example, 1024 over 2048 gives
                    // 0.5.
                    float w = io.ReadUInt16();
                    if (w == 0) w = 0x7FF;
                    for (int i = 0; i < count; i++)
                    {
                        fx[i] = s[i] / w;
                    }
                }
                else if (format == ModelVertexElementFormat.Short4N)
                {
                    float[] s = new float[] { io.ReadInt16(), io.ReadInt16(), io.ReadInt16() };
                    float w = io.ReadUInt16();
                    // Same layout as Short4, but a zero divisor becomes 0x1FF.
                    if (w == 0) w = 0x1FF;
                    for (int i = 0; i < count; i++)
                    {
                        fx[i] = s[i] / w;
                    }
                }
                else if (format == ModelVertexElementFormat.UShort4N)
                {
                    float[] s = new float[] { io.ReadInt16(), io.ReadInt16(), io.ReadInt16() };
                    float w = io.ReadUInt16();
                    // Same layout again, with 0x200 as the zero-divisor fallback; UV elements
                    // never reach this branch because the UV branch above handles UShort4N.
                    if (w == 0) w = 0x200;
                    for (int i = 0; i < count; i++)
                    {
                        fx[i] = s[i] / w;
                    }
                }
                // Any format and usage pair that matches no branch returns zeros without reading
                // any bytes.
                return fx;
            }

            #region IEquatable imp
            public override bool Equals(object obj)
            {
                var other = obj as Buffer;
                return other != null && Equals(other);
            }
            public bool Equals(Buffer other)
            {
                // Compares every byte of both streams, independent of their positions.
                return other.stream.ToArray().SequenceEqual(stream.ToArray());
            }

            public override int GetHashCode()
            {
                // XOR of all the bytes, so the result lies between 0 and 255 and ignores byte
                // order; Equals makes the exact comparison.
                byte[] t = stream.ToArray();
                int r = 0;
                for (int i = 0; i < t.Length; i++)
                {
                    r = r ^ t[i].GetHashCode();
                }
                return r;
            }

            #endregion
        }
    }
}

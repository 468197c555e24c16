/*
 * Stores a mesh's index list as a linked resource tagged IBUF. ReadData reads a version, a flags
 * word and one further word, then reads indices to the end of the stream, 16 or 32 bits each and
 * optionally stored as differences from the previous index; WriteData encodes the list back with
 * the same flags. GetIndices then slices the decoded absolute indices for one mesh or one geometry
 * state. Every setter sets IsChanged.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class IndexBuffer : LinkedResource
    {
        public static uint Type = 0x1D0E70F;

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

        /// <summary>
        /// Holds absolute indices after decoding. Equals compares list references here, so
        /// assigning a different list counts as a change, while editing this list in place raises
        /// nothing.
        /// </summary>
        [Browsable(false)]
        public List<int> Buffer
        {
            get => _Buffer;
            set
            {
                if (Equals(_Buffer, value))
                    return;

                _Buffer = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Buffer));
            }
        }

        /// <summary>
        /// IndexBufferFlags does not override Equals, so only assigning a different instance counts
        /// as a change; toggling its bools in place leaves IsChanged untouched.
        /// </summary>
        public IndexBufferFlags Flags
        {
            get => _Flags;
            set
            {
                if (Equals(_Flags, value))
                    return;

                _Flags = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Flags));
            }
        }

        public uint Unknown
        {
            get => _Unknown;
            set
            {
                if (_Unknown == value)
                    return;

                _Unknown = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Unknown));
            }
        }

        private uint _Version;
        private List<int> _Buffer;
        private IndexBufferFlags _Flags;
        private uint _Unknown;

        /// <summary>
        /// Starts empty with all flags clear, which means plain 16-bit indices on write.
        /// </summary>
        public IndexBuffer(IResourceKey key) : base(key)
        {
            Buffer = new List<int>();
            Flags = new IndexBufferFlags(0);
        }

        public IndexBuffer() : this(new ResourceKey(Type)) { }

        protected override string Tag
        {
            get => "IBUF";
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
            WriteTag(stream);

            wrapper.Write(Version);
            wrapper.Write((uint)Flags.Value);
            wrapper.Write(Unknown);

            // Last absolute index; starting at 0 makes the first stored value equal the first
            // index, e.g. indices 5, 7, 6 are written as 5, 2, -1.
            int previous = 0;

            foreach (var index in Buffer)
            {
                var actual = index;

                if (Flags.DifferencedIndices)
                {
                    actual -= previous;
                    previous = index;
                }

                // In 16-bit mode a negative difference is stored as its two's-complement value.
                // For example, -1 becomes 0xFFFF, and the 16-bit sum on reading wraps back to the index.
                if (Flags.Index32)
                    wrapper.Write(actual);
                else wrapper.Write((ushort)actual);
            }
        }

        /// <summary>
        /// Reading stops at stream.Length rather than at a stored count, so any bytes after the
        /// indices would be read as more indices.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
            ReadTag(stream);

            Version = wrapper.ReadUInt32();
            Flags = new IndexBufferFlags(wrapper.ReadUInt32());
            Unknown = wrapper.ReadUInt32();

            long length = stream.Length;
            int previous = 0;

            Buffer = new List<int >();
            while (stream.Position < length)
            {
                int next = 0;

                // In 16-bit mode the value is widened through ushort, so 0xFFFF reads as 65535
                // rather than -1.
                if (Flags.Index32)
                    next = wrapper.ReadInt32();
                else next = (ushort)wrapper.ReadInt16();

                if (Flags.DifferencedIndices)
                {
                    // In 16-bit mode the sum is cut back to 16 bits, e.g. previous 3 plus stored
                    // 65535 gives 65538, which becomes 2.
                    next += previous;
                    if (!Flags.Index32)
                        next = (ushort)next;
                    previous = next;
                }

                Buffer.Add(next);
            }
        }

        /// <summary>
        /// Without a state, or if no GeometryState matches, it uses the mesh's StartIndex and
        /// PrimitiveCount with no rebasing; otherwise the first matching state supplies start,
        /// count and MinVertexIndex. It returns count * 3 indices minus MinVertexIndex, e.g. start
        /// 30, count 2, min 10 takes entries 30 to 35 and subtracts 10 from each. Array.Copy throws
        /// if that range runs past the end of the buffer.
        /// </summary>
        public int[] GetIndices(ModelMesh mesh, uint? state = null)
        {
            int start = mesh.StartIndex;
            int count = mesh.PrimitiveCount;
            int min_vertex = 0;
            if (state != null)
            {
                foreach (var geostate in mesh.GeometryStates)
                {

                    if (geostate.State == state)
                    {
                        start = geostate.StartIndex;
                        count = geostate.PrimitiveCount;
                        min_vertex = geostate.MinVertexIndex;
                        break;
                    }
                }
            }
            int[] indices_temp = new int[count * 3];
            System.Array.Copy(Buffer.ToArray(), start, indices_temp, 0, indices_temp.Length);
            return indices_temp.Select(x => x - min_vertex).ToArray();
        }
    }
}

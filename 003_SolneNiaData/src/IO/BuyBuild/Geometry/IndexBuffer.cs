/*
 * Holds a list of absolute integer indices plus a version word, a flag word and one further uint,
 * and converts them to and from a tagged block. Reading takes the tag, the three header words,
 * then index values until the end of the stream, each 16 or 32 bits wide as the Index32 flag
 * chooses, undoing delta encoding when DifferencedIndices is set. Writing applies the same width
 * and encoding in reverse. GetIndices copies one mesh's slice of the list, and IndexBufferFlags
 * wraps the flag word with one boolean per named bit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class IndexBuffer : LinkedResource
    {
        /// <summary>
        /// The parameterless constructor builds its key from this value; being a public static
        /// field, assigning it affects every IndexBuffer made that way afterwards.
        /// </summary>
        public static uint Type = 0x1D0E70F;
        private uint version;
        /// <summary>
        /// Always holds absolute index values in memory; differencing exists only in the stored
        /// bytes.
        /// </summary>
        private List<int> buffer;
        private IndexBufferFlags flags;
        private uint unknown;

        public IndexBuffer(IResourceKey key) : base(key)
        {
            buffer = new List<int>();
            // With flags 0, a new buffer writes plain 16-bit indices unless flags are set.
            flags = new IndexBufferFlags(0);
        }

        public IndexBuffer() : this(new ResourceKey(Type))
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

        [Browsable(false)]
        public List<int> Buffer {
            get { return buffer; }
            set {
                if (Equals(value, buffer)) return;
                buffer = value;
                OnPropertyChanged(nameof(Buffer));
            }
        }

        public IndexBufferFlags Flags {
            get { return flags; }
            set {
                if (value == flags) return;
                flags = value;
                OnPropertyChanged(nameof(Flags));
            }
        }

        public uint Unknown {
            get { return unknown; }
            set {
                if (value == unknown) return;
                unknown = value;
                OnPropertyChanged(nameof(Unknown));
            }
        }

        protected override string Tag => "IBUF";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            wrapper.Write(version);
            // The raw flag word is written, the same 32 bits ReadData turns back into
            // IndexBufferFlags.
            wrapper.Write((uint) flags.Value);
            wrapper.Write(unknown);

            // ref_index holds the previous absolute index, starting at 0, and with
            // DifferencedIndices each entry is written as its difference from it: 10, 12, 11 is
            // written as 10, 2, -1, and in 16-bit mode the -1 becomes 65535.
            int ref_index = 0;
            foreach (var I in buffer) {
                var index = I;
                if (flags.DifferencedIndices) {
                    index -= ref_index;
                    ref_index = I;
                }

                // Without Index32 each value is cut to 16 bits, so indices above 65535 do not
                // round-trip.
                if (flags.Index32)
                    wrapper.Write(index);
                else
                    wrapper.Write((ushort) index);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            version = wrapper.ReadUInt32();
            flags = new IndexBufferFlags(wrapper.ReadUInt32());
            unknown = wrapper.ReadUInt32();

            // There is no stored count: the loop reads until the stream's length, so the stream
            // must end where this block's data ends.
            long start = stream.Position;
            long end = stream.Length;
            int ref_index = 0;

            buffer = new List<int>();
            while (stream.Position < end) {
                int index = 0;
                // The 16-bit value is read signed and cast to ushort, so a stored 0xFFFF becomes
                // 65535 rather than -1.
                if (flags.Index32) index = wrapper.ReadInt32();
                else index = (ushort) wrapper.ReadInt16();

                // Undoes the differencing by keeping a running sum of the stored deltas; in
                // 16-bit mode the sum wraps at 16 bits, as the deltas were cut on writing.
                if (flags.DifferencedIndices) {
                    index += ref_index;
                    // For stored 10, 2, 65535 the sum runs 10, 12, then 65547, which this cast
                    // brings back to 11.
                    if (!flags.Index32) index = (ushort) index;
                    ref_index = index;
                }

                buffer.Add(index);
            }
        }

        /// <summary>
        /// Returns PrimitiveCount * 3 indices starting at mesh.StartIndex; for StartIndex 6 and
        /// PrimitiveCount 2 that is entries 6 through 11, and Array.Copy throws if the range runs
        /// past the buffer's end.
        /// </summary>
        public int[] GetIndices(ModelMesh mesh)
        {
            var result = new int[mesh.PrimitiveCount * 3];
            // ToArray copies the whole list on each call before the slice is taken.
            System.Array.Copy(buffer.ToArray(), mesh.StartIndex, result, 0, result.Length);
            return result;
        }
    }

    [ExpandableObject]
    public class IndexBufferFlags
    {
        private Flags value;

        public IndexBufferFlags(uint value)
        {
            // Any uint is accepted, so bits outside the three named flags stay in the value and
            // are returned by Value.
            this.value = (Flags) value;
        }

        public Flags Value {
            get { return value; }
        }

        public bool DifferencedIndices {
            get { return value.FlagSet(Flags.DifferencedIndices); }
            set { this.value = (Flags) this.value.FlagSet(Flags.DifferencedIndices, value); }
        }

        public bool Index32 {
            get { return value.FlagSet(Flags.Index32); }
            set { this.value = (Flags) this.value.FlagSet(Flags.Index32, value); }
        }

        public bool DisplayList {
            get { return value.FlagSet(Flags.DisplayList); }
            set { this.value = (Flags) this.value.FlagSet(Flags.DisplayList, value); }
        }

        [System.Flags]
        public enum Flags
        {
            /// <summary>
            /// The values are single bits so they can be combined in one word.
            /// </summary>
            DifferencedIndices = 1,
            Index32 = 2,
            DisplayList = 4
        }
    }
}

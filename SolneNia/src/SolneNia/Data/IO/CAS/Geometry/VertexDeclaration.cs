/*
 * Describes one element of a vertex layout by usage, storage format and byte size, and converts
 * that element's raw bytes to and from floats. VertexFormat holds an ordered list of these. Each
 * declaration's own 9-byte record (UInt32 usage, UInt32 format, one size byte) is read and written
 * here. ReadData and WriteData then handle the per-vertex values, using Size divided by
 * BytesPerElement as the value count. Equality and hashing use all three fields so whole formats
 * can be compared.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry
{
    public class VertexDeclaration : Serializable
    {
        private VertexElementUsage _Usage;
        private VertexElementFormat _Format;
        private byte _Size;

        public VertexElementUsage Usage
        {
            get => _Usage;
            set
            {
                if (_Usage == value)
                {
                    return;
                }

                _Usage = value;
                OnPropertyChanged(nameof(Usage));
            }
        }

        public VertexElementFormat Format
        {
            get => _Format;
            set
            {
                if (_Format == value)
                {
                    return;
                }

                _Format = value;
                OnPropertyChanged(nameof(BytesPerElement));
                OnPropertyChanged(nameof(Format));
            }
        }

        public byte Size
        {
            get => _Size;
            set
            {
                if (_Size == value)
                {
                    return;
                }

                _Size = value;
                OnPropertyChanged(nameof(Size));
            }
        }

        /// <summary>
        /// Width of one stored value: 4 bytes for Float and Uint, 1 for Byte and ARGB; any other
        /// format throws here, which stops ReadData and WriteData before their own switch runs.
        /// </summary>
        public int BytesPerElement
        {
            get
            {
                int bytes = 0;
                switch (Format)
                {
                    case VertexElementFormat.Float:
                    case VertexElementFormat.Uint:
                        bytes = sizeof(float);
                        break;
                    case VertexElementFormat.Byte:
                    case VertexElementFormat.ARGB:
                        bytes = sizeof(byte);
                        break;
                    default:
                        throw new Exception("Invalid vertex element data type.");
                }

                return bytes;
            }
        }

        protected bool Equals(VertexDeclaration other)
        {
            // Value equality over all three fields; two declarations differing only in Size, such
            // as a UV of 8 versus 12 bytes, are not equal.
            return Size == other.Size && Format == other.Format && Usage == other.Usage;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a subclass instance never equals a base instance
            // even when the fields are equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((VertexDeclaration)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Size.GetHashCode();
                // Combines the fields by multiplying by 397 and XORing; unchecked lets the
                // multiply wrap instead of throwing on overflow in a checked build.
                hashCode = (hashCode * 397) ^ (int)Format;
                hashCode = (hashCode * 397) ^ (int)Usage;
                return hashCode;
            }
        }

        public override void Read(Stream stream)
        {
            // The BinaryReader here and the BinaryWriter in Write are not disposed, which leaves
            // the shared stream open for the records that follow.
            var reader = new BinaryReader(stream);
            Usage = (VertexElementUsage)reader.ReadUInt32();
            Format = (VertexElementFormat)reader.ReadUInt32();
            Size = reader.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write((uint)Usage);
            writer.Write((uint)Format);
            writer.Write(Size);
        }

        public float[] ReadData(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            var bytes = BytesPerElement;
            // Number of values per vertex, by integer division: Float with Size 12 gives 12 / 4 =
            // 3 floats, ARGB with Size 4 gives four one-byte values.
            var elements = Size / bytes;
            var vals = new float[elements];

            for (int i = 0; i < elements; i++)
            {
                float value = 0f;
                switch (Format)
                {
                    case VertexElementFormat.Byte:
                    case VertexElementFormat.ARGB:
                        // Byte values are widened to float unchanged, so they come back in the 0
                        // to 255 range.
                        value = reader.ReadByte();
                        break;
                    case VertexElementFormat.Float:
                        value = reader.ReadFloat();
                        break;
                    case VertexElementFormat.Uint:
                        // UInt32 values are converted to float, which loses precision above 2^24.
                        value = reader.ReadUInt32();
                        break;
                    default:
                        throw new InvalidDataException();
                }

                vals[i] = value;
            }

            return vals;
        }

        /// <summary>
        /// data must hold at least Size / BytesPerElement values; only that many are written, and
        /// any extra entries are ignored.
        /// </summary>
        public void WriteData(Stream stream, float[] data)
        {
            var writer = new BinaryStreamWrapper(stream);
            var bytes = BytesPerElement;
            var elements = Size / bytes;

            for (int i = 0; i < elements; i++)
            {
                float value = data[i];
                switch (Format)
                {
                    case VertexElementFormat.Byte:
                    case VertexElementFormat.ARGB:
                        // Values above 255 are clamped before the byte cast, e.g. 300 is written
                        // as 255, and the fraction is truncated, so 12.9 becomes 12.
                        writer.Write((byte)Math.Min(value, 255f));
                        break;
                    case VertexElementFormat.Float:
                        writer.Write(value);
                        break;
                    case VertexElementFormat.Uint:
                        // The cast truncates toward zero, so 3.7 is written as 3.
                        writer.Write((uint)value);
                        break;
                    default:
                        throw new InvalidDataException();
                }

                data[i] = value;
            }
        }

        public override string ToString()
        {
            return $"Usage: {Usage}, Format: {Format}, Size: {Size}, BytesPerElement: {BytesPerElement}";
        }
    }
}

/*
 * Wraps one stream and turns the resource formats' typed values into bytes and back. Every
 * multi-byte number passes through ReadOrdered or WriteOrdered, which flip bytes only when the
 * wanted order differs from the host's, so the ByteOrder property or a per-call order fixes the
 * layout on any machine. Strings come in zero-ended, length-prefixed (8 to 64 bit),
 * seven-bit-length and fixed-width forms, each reader paired with a writer of the same layout. The
 * wrapper keeps no position or buffer of its own: all reads and writes go straight to BaseStream,
 * so items that use the stream directly stay in step. The static classes add vector, colour and
 * key helpers on top.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Reads and writes the resource formats' values (numbers, colors, keys, strings, lists) on a
    /// stream, little-endian unless a byte order is given.
    /// </summary>
    public class BinaryStreamWrapper
    {
        /// <summary>
        /// Defaults are little-endian and ASCII; both can be changed later through their setters,
        /// and a change applies to every following call that does not pass its own order or
        /// encoding.
        /// </summary>
        public BinaryStreamWrapper(Stream stream, ByteOrder byteOrder = ByteOrder.LittleEndian)
        {
            BaseStream = stream;
            ByteOrder = byteOrder;
            CharacterEncoding = Encoding.ASCII;
        }

        public Stream BaseStream { get; }

        public ByteOrder ByteOrder { get; set; }

        /// <summary>
        /// The encoding of the string methods that are given none.
        /// </summary>
        public Encoding CharacterEncoding { get; set; }

        #region reading

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than asked; a return of zero or less
        /// before count bytes arrive means the stream ended, and EndOfStreamException is thrown
        /// instead of returning a short array. A count of 0 reads nothing and returns an empty
        /// array.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            var data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = BaseStream.Read(data, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }

            return data;
        }

        private byte[] ReadOrdered(int count, ByteOrder order)
        {
            var data = ReadBytes(count);
            // BitConverter works in host order, so the flip is needed exactly when the wanted
            // order differs from it. On a little-endian host, big-endian bytes 00 00 01 02 are
            // reversed to 02 01 00 00, which ToUInt32 reads as 0x102 (258); little-endian data is
            // left as it is.
            if ((order == ByteOrder.BigEndian) == BitConverter.IsLittleEndian)
                Array.Reverse(data);
            return data;
        }

        /// <summary>
        /// Passes straight to the stream: unlike ReadBytes it may fill fewer than count bytes,
        /// returns how many it did, and throws nothing at the end of the stream.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count) => BaseStream.Read(buffer, offset, count);

        /// <summary>
        /// Single bytes have no order, so they skip ReadOrdered; ReadBoolean treats any non-zero
        /// byte as true.
        /// </summary>
        public byte ReadByte() => ReadBytes(1)[0];
        public sbyte ReadSByte() => (sbyte)ReadByte();
        public bool ReadBoolean() => ReadByte() != 0;
        public ushort ReadUInt16() => ReadUInt16(ByteOrder);
        public ushort ReadUInt16(ByteOrder order) => BitConverter.ToUInt16(ReadOrdered(2, order), 0);
        public short ReadInt16() => ReadInt16(ByteOrder);
        public short ReadInt16(ByteOrder order) => BitConverter.ToInt16(ReadOrdered(2, order), 0);
        public uint ReadUInt32() => ReadUInt32(ByteOrder);
        public uint ReadUInt32(ByteOrder order) => BitConverter.ToUInt32(ReadOrdered(4, order), 0);
        public int ReadInt32() => ReadInt32(ByteOrder);
        public int ReadInt32(ByteOrder order) => BitConverter.ToInt32(ReadOrdered(4, order), 0);
        public ulong ReadUInt64() => ReadUInt64(ByteOrder);
        public ulong ReadUInt64(ByteOrder order) => BitConverter.ToUInt64(ReadOrdered(8, order), 0);
        public long ReadInt64() => ReadInt64(ByteOrder);
        public long ReadInt64(ByteOrder order) => BitConverter.ToInt64(ReadOrdered(8, order), 0);
        public float ReadFloat() => ReadFloat(ByteOrder);
        public float ReadFloat(ByteOrder order) => BitConverter.ToSingle(ReadOrdered(4, order), 0);
        public float ReadSingle() => ReadFloat();
        /// <summary>
        /// ReadDouble takes no per-call order and uses the ByteOrder property.
        /// </summary>
        public double ReadDouble() => BitConverter.ToDouble(ReadOrdered(8, ByteOrder), 0);

        /// <summary>
        /// A color stored as one ARGB uint.
        /// </summary>
        public System.Windows.Media.Color ReadColor()
        {
            // Alpha sits in the top byte: 0x80FF0000 gives A 0x80, R 0xFF, G 0, B 0. The uint is
            // read in the current ByteOrder, so a big-endian stream holds the bytes as A, R, G, B.
            var argb = ReadUInt32();
            return System.Windows.Media.Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        /// <summary>
        /// Count bytes shown as a hex string (two digits a byte); WriteHex writes them back.
        /// </summary>
        public string ReadHex(int count) => Convert.ToHexString(ReadBytes(count));

        /// <summary>
        /// Count single-byte characters, such as a four-letter tag.
        /// </summary>
        public string ReadChars(int count) => Encoding.ASCII.GetString(ReadBytes(count));

        /// <summary>
        /// Instance, type, group.
        /// </summary>
        public void ReadITG(IResourceKey key)
        {
            // Sixteen bytes with the 64-bit instance first; ReadTGI reads the same fields in
            // another order, so a format uses one or the other.
            key.Instance = ReadUInt64();
            key.Type = ReadUInt32();
            key.Group = ReadUInt32();
        }

        /// <summary>
        /// Type, group, instance.
        /// </summary>
        public void ReadTGI(IResourceKey key)
        {
            key.Type = ReadUInt32();
            key.Group = ReadUInt32();
            key.Instance = ReadUInt64();
        }

        private ulong ReadLength(IntSize size, ByteOrder order)
        {
            // Reads a length prefix of the given width; any size other than BYTE, WORD or DWORD is
            // read as 64 bits.
            switch (size)
            {
                case IntSize.BYTE: return ReadByte();
                case IntSize.WORD: return ReadUInt16(order);
                case IntSize.DWORD: return ReadUInt32(order);
                default: return ReadUInt64(order);
            }
        }

        private static IntSize SizeOfBits(int bits)
        {
            // Only 8, 16, 32 and 64 are accepted; any other width, such as 24, throws
            // ArgumentOutOfRangeException before any byte is read.
            switch (bits)
            {
                case 8: return IntSize.BYTE;
                case 16: return IntSize.WORD;
                case 32: return IntSize.DWORD;
                case 64: return IntSize.QWORD;
                default: throw new ArgumentOutOfRangeException(nameof(bits));
            }
        }

        public string ReadString(StringType type) => ReadString(type, CharacterEncoding);

        public string ReadString(StringType type, Encoding encoding)
        {
            // Length prefixes follow the ByteOrder property; any StringType not listed falls to
            // the seven-bit form.
            switch (type)
            {
                case StringType.ZeroDelimited: return ReadZDString(encoding, ByteOrder);
                case StringType.Pascal8: return ReadPascalString(8, encoding, ByteOrder);
                case StringType.Pascal16: return ReadPascalString(16, encoding, ByteOrder);
                case StringType.Pascal32: return ReadPascalString(32, encoding, ByteOrder);
                case StringType.Pascal64: return ReadPascalString(64, encoding, ByteOrder);
                default: return Read7BitString(encoding);
            }
        }

        /// <summary>
        /// A byte count of the given width in bits, then the bytes.
        /// </summary>
        public string ReadPascalString(int lengthBits = 32) => ReadPascalString(lengthBits, CharacterEncoding, ByteOrder);

        public string ReadPascalString(int lengthBits, Encoding encoding, ByteOrder order)
        {
            // A 32-bit prefix of 5 followed by the ASCII bytes of "hello" returns "hello" after
            // consuming 9 bytes; the prefix counts bytes, not characters.
            var length = ReadLength(SizeOfBits(lengthBits), order);
            return encoding.GetString(ReadBytes((int)length));
        }

        /// <summary>
        /// Characters up to a terminating zero character.
        /// </summary>
        public string ReadZDString() => ReadZDString(CharacterEncoding, ByteOrder);

        public string ReadZDString(Encoding encoding, ByteOrder order)
        {
            // Reads in units the size of the encoding's zero character, one byte for ASCII or
            // UTF-8 and two for UTF-16, so a zero byte inside a two-byte character does not end
            // the string; only an all-zero unit does.
            int width = encoding.GetByteCount("\0");
            var bytes = new List<byte>();
            while (true)
            {
                var c = ReadBytes(width);
                bool zero = Array.TrueForAll(c, b => b == 0);
                // The terminator is consumed but not kept; a stream that ends before it throws
                // EndOfStreamException from ReadBytes.
                if (zero)
                    break;
                bytes.AddRange(c);
            }

            return encoding.GetString(bytes.ToArray());
        }

        /// <summary>
        /// A byte count in seven-bit groups, then the bytes.
        /// </summary>
        public string Read7BitString(Encoding encoding)
        {
            int length = 0;
            int shift = 0;
            byte b;
            do
            {
                // Each byte gives seven bits, least significant group first, and its top bit says
                // another byte follows. Bytes AC 02 give 0x2C (44) plus 2 << 7 (256), so 300 bytes
                // of text follow.
                b = ReadByte();
                length |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);

            return encoding.GetString(ReadBytes(length));
        }

        /// <summary>
        /// A field of length characters of charBits bits each, padded with zeros.
        /// </summary>
        public string ReadFixedString(int length, int charBits, ByteOrder order)
        {
            // Sixteen-bit characters use UTF-16 in the given order; any other charBits uses
            // CharacterEncoding, with the field still sized by charBits.
            var encoding = charBits == 16
                ? (order == ByteOrder.BigEndian ? Encoding.BigEndianUnicode : Encoding.Unicode)
                : CharacterEncoding;
            // The field is length * charBits / 8 bytes, so 16 characters of 16 bits take 32 bytes;
            // only trailing zero characters are trimmed, and text after an embedded zero is kept.
            return encoding.GetString(ReadBytes(length * charBits / 8)).TrimEnd('\0');
        }

        /// <summary>
        /// Reads count items into list, or a count of the given width first when count is not
        /// given.
        /// </summary>
        public void ReadList<T>(IList<T> list, IntSize countSize, int count = -1) where T : ISerializable, new()
        {
            // A negative count, the default, means the count is stored just before the items as an
            // unsigned value of countSize width in the ByteOrder property; pass count when the
            // format keeps it elsewhere.
            if (count < 0)
                count = (int)ReadLength(countSize, ByteOrder);
            // Clearing first makes the list hold exactly the items read, not the old items
            // followed by them.
            list.Clear();
            for (int i = 0; i < count; i++)
            {
                var item = new T();
                // Each item reads itself from the same underlying stream, so its bytes must follow
                // on directly from the previous item's.
                item.Read(BaseStream);
                list.Add(item);
            }
        }

        #endregion

        #region writing

        private void WriteOrdered(byte[] data, ByteOrder order)
        {
            // Same flip rule as ReadOrdered; the array is reversed in place, and every caller
            // passes a fresh array from BitConverter.GetBytes.
            if ((order == ByteOrder.BigEndian) == BitConverter.IsLittleEndian)
                Array.Reverse(data);
            BaseStream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Raw bytes go out as given, with no order applied and no length written.
        /// </summary>
        public void Write(byte[] data) => BaseStream.Write(data, 0, data.Length);
        public void Write(byte[] data, int offset, int count) => BaseStream.Write(data, offset, count);
        public void Write(byte value) => BaseStream.WriteByte(value);
        public void Write(sbyte value) => BaseStream.WriteByte((byte)value);
        public void Write(bool value) => BaseStream.WriteByte(value ? (byte)1 : (byte)0);
        public void Write(ushort value) => Write(value, ByteOrder);
        public void Write(ushort value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(short value) => Write(value, ByteOrder);
        public void Write(short value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(uint value) => Write(value, ByteOrder);
        public void Write(uint value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(int value) => Write(value, ByteOrder);
        public void Write(int value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(ulong value) => Write(value, ByteOrder);
        public void Write(ulong value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(long value) => Write(value, ByteOrder);
        public void Write(long value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(float value) => Write(value, ByteOrder);
        public void Write(float value, ByteOrder order) => WriteOrdered(BitConverter.GetBytes(value), order);
        public void Write(double value) => WriteOrdered(BitConverter.GetBytes(value), ByteOrder);
        /// <summary>
        /// ToArgb packs alpha into the top byte, the layout ReadColor reads, and the value goes out
        /// through Write(int) in the current ByteOrder.
        /// </summary>
        public void Write(System.Drawing.Color value) => Write(value.ToArgb());

        /// <summary>
        /// Null or empty writes nothing; an odd number of hex digits makes Convert.FromHexString
        /// throw.
        /// </summary>
        public void WriteHex(string hex) => Write(Convert.FromHexString(hex ?? ""));

        /// <summary>
        /// ASCII whatever CharacterEncoding is, matching ReadChars.
        /// </summary>
        public void WriteChars(string chars) => Write(Encoding.ASCII.GetBytes(chars));

        public void WriteITG(IResourceKey key)
        {
            // Field order mirrors ReadITG: instance, type, group.
            Write(key.Instance);
            Write(key.Type);
            Write(key.Group);
        }

        public void WriteTGI(IResourceKey key)
        {
            Write(key.Type);
            Write(key.Group);
            Write(key.Instance);
        }

        private void WriteLength(ulong length, IntSize size, ByteOrder order)
        {
            switch (size)
            {
                // The casts keep only the low bits of a length too wide for the field: 300 written
                // as a BYTE comes out as 44.
                case IntSize.BYTE: Write((byte)length); break;
                case IntSize.WORD: Write((ushort)length, order); break;
                case IntSize.DWORD: Write((uint)length, order); break;
                default: Write(length, order); break;
            }
        }

        public void WriteString(string value, StringType type) => WriteString(value, type, CharacterEncoding);

        public void WriteString(string value, StringType type, Encoding encoding)
        {
            // Same mapping as ReadString, so text written with one StringType and encoding reads
            // back with the same pair; every form writes null as an empty string.
            switch (type)
            {
                case StringType.ZeroDelimited: WriteZDString(value, encoding); break;
                case StringType.Pascal8: WritePascalString(value, 8, encoding, ByteOrder); break;
                case StringType.Pascal16: WritePascalString(value, 16, encoding, ByteOrder); break;
                case StringType.Pascal32: WritePascalString(value, 32, encoding, ByteOrder); break;
                case StringType.Pascal64: WritePascalString(value, 64, encoding, ByteOrder); break;
                default: Write7BitString(value, encoding); break;
            }
        }

        public void WritePascalString(string value, int lengthBits = 32) => WritePascalString(value, lengthBits, CharacterEncoding, ByteOrder);

        public void WritePascalString(string value, int lengthBits, Encoding encoding, ByteOrder order)
        {
            // Null is written as an empty string and so reads back as "" rather than null; the
            // prefix counts encoded bytes.
            var bytes = encoding.GetBytes(value ?? "");
            WriteLength((ulong)bytes.Length, SizeOfBits(lengthBits), order);
            Write(bytes);
        }

        public void WriteZDString(string value) => WriteZDString(value, CharacterEncoding);

        public void WriteZDString(string value, Encoding encoding)
        {
            Write(encoding.GetBytes(value ?? ""));
            // The terminator is encoded with the same encoding, so its width matches the unit
            // ReadZDString reads in.
            Write(encoding.GetBytes("\0"));
        }

        public void Write7BitString(string value, Encoding encoding)
        {
            var bytes = encoding.GetBytes(value ?? "");
            uint length = (uint)bytes.Length;
            // Emits seven bits at a time, low group first, setting the top bit on every byte but
            // the last: 127 is one byte 7F, 128 is 80 01, and 300 is AC 02, which Read7BitString
            // turns back into 300.
            while (length >= 0x80)
            {
                Write((byte)(length | 0x80));
                length >>= 7;
            }

            Write((byte)length);
            Write(bytes);
        }

        public void WriteFixedString(string value, int length, int charBits, ByteOrder order)
        {
            var encoding = charBits == 16
                ? (order == ByteOrder.BigEndian ? Encoding.BigEndianUnicode : Encoding.Unicode)
                : CharacterEncoding;
            // The field is always the full width and starts zeroed, so shorter text is padded with
            // zeros, which ReadFixedString trims, and longer text is cut at the field's end.
            var field = new byte[length * charBits / 8];
            var bytes = encoding.GetBytes(value ?? "");
            Array.Copy(bytes, field, Math.Min(bytes.Length, field.Length));
            Write(field);
        }

        /// <summary>
        /// Writes the items only; the caller writes the count where its format keeps it.
        /// </summary>
        public void WriteList<T>(IList<T> list, IntSize countSize) where T : ISerializable
        {
            // Each item writes itself straight to BaseStream in list order, the counterpart of
            // ReadList's item loop.
            foreach (var item in list)
                item.Write(BaseStream);
        }

        #endregion
    }

    /// <summary>
    /// Vectors, quaternions and colors stored as consecutive floats.
    /// </summary>
    public static class BinaryStreamWrapperVectorExt
    {
        /// <summary>
        /// C# evaluates arguments left to right, so the floats are read in X, Y order, and X, Y, Z
        /// for Vector3, as the constructors take them.
        /// </summary>
        public static System.Numerics.Vector2 DeserializeVector2(this BinaryStreamWrapper s) =>
            new System.Numerics.Vector2(s.ReadFloat(), s.ReadFloat());

        public static System.Numerics.Vector3 DeserializeVector3(this BinaryStreamWrapper s) =>
            new System.Numerics.Vector3(s.ReadFloat(), s.ReadFloat(), s.ReadFloat());

        /// <summary>
        /// X, Y, Z, then W.
        /// </summary>
        public static System.Numerics.Quaternion DeserializeQuaternion(this BinaryStreamWrapper s) =>
            new System.Numerics.Quaternion(s.ReadFloat(), s.ReadFloat(), s.ReadFloat(), s.ReadFloat());

        /// <summary>
        /// Red, green and blue as linear (scRGB) floats; alpha is 1.
        /// </summary>
        public static System.Windows.Media.Color DeserializeColorRgbSc(this BinaryStreamWrapper s) =>
            System.Windows.Media.Color.FromScRgb(1f, s.ReadFloat(), s.ReadFloat(), s.ReadFloat());

        public static void SerializeVector2(this BinaryStreamWrapper s, System.Numerics.Vector2 v)
        {
            s.Write(v.X);
            s.Write(v.Y);
        }

        public static void SerializeVector3(this BinaryStreamWrapper s, System.Numerics.Vector3 v)
        {
            s.Write(v.X);
            s.Write(v.Y);
            s.Write(v.Z);
        }

        public static void SerializeQuaternion(this BinaryStreamWrapper s, System.Numerics.Quaternion q)
        {
            s.Write(q.X);
            s.Write(q.Y);
            s.Write(q.Z);
            s.Write(q.W);
        }

        /// <summary>
        /// Only the three scRGB channels are written, matching DeserializeColorRgbSc, so alpha is
        /// not stored and comes back as 1.
        /// </summary>
        public static void SerializeColorRgbSc(this BinaryStreamWrapper s, System.Windows.Media.Color c)
        {
            s.Write(c.ScR);
            s.Write(c.ScG);
            s.Write(c.ScB);
        }

        /// <summary>
        /// The swatch colour as ReadColor reads it: one ARGB uint. An extension, so that the
        /// wrapper's other Write overloads stay usable where WPF is not referenced.
        /// </summary>
        public static void Write(this BinaryStreamWrapper s, System.Windows.Media.Color c) =>
            s.Write((uint)(c.A << 24 | c.R << 16 | c.G << 8 | c.B));
    }

    /// <summary>
    /// The key-side forms of ReadITG and WriteITG.
    /// </summary>
    public static class BinaryStreamWrapperExt
    {
        /// <summary>
        /// Lets a key read or write itself, as key.ReadITG(s), with the same 16-byte instance,
        /// type, group layout.
        /// </summary>
        public static void ReadITG(this IResourceKey key, BinaryStreamWrapper s) => s.ReadITG(key);

        public static void WriteITG(this IResourceKey key, BinaryStreamWrapper s) => s.WriteITG(key);
    }
}

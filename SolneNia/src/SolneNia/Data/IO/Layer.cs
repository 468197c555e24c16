/*
 * Three single-value records serialize themselves by wrapping the given stream in a
 * BinaryStreamWrapper and reading or writing their Value at the stream's current position. Two
 * hold one byte and one holds a 32-bit unsigned integer. The resources argument fits the
 * ISerializable signature but is never used, so Read and Write handle only the value's own bytes.
 */
using System.IO;
using SolneNia.Shared;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia;
using System.Windows;

namespace SolneNia.Data.IO
{
    public class PassInfoLayer : ValueItem<byte>, ISerializable
    {
        public void Read(Stream stream, IReferenceList resources = null)
        {
            Value = new BinaryStreamWrapper(stream).ReadByte();
        }

        public void Write(Stream stream, IReferenceList resources = null)
        {
            new BinaryStreamWrapper(stream).Write(Value);
        }
    }

    public class PassInfoUnused : ValueItem<uint>, ISerializable
    {
        public void Read(Stream stream, IReferenceList resources = null)
        {
            // Consumes four bytes, where the other two records consume one.
            Value = new BinaryStreamWrapper(stream).ReadUInt32();
        }

        public void Write(Stream stream, IReferenceList resources = null)
        {
            new BinaryStreamWrapper(stream).Write(Value);
        }
    }

    public class ChunkBlendLayer : ValueItem<byte>, ISerializable
    {
        public void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
            Value = wrapper.ReadByte();
        }

        public void Write(Stream stream, IReferenceList resources = null)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(Value);
        }
    }
}

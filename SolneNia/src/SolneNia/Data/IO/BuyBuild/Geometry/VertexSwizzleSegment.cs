/*
 * Describes one segment of a vertex swizzle: a vertex size in bytes, a vertex count, a byte offset
 * and one 32-bit command for every 4 bytes of vertex size. Read derives the command count from the
 * vertex size, and Write checks that the list still matches it, so the size and the commands must
 * be changed together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexSwizzleSegment : Serializable, IEquatable<VertexSwizzleSegment>
    {
        private uint vertex_size;
        private uint vertex_count;
        private uint byte_offset;
        private List<uint> commands;

        public bool Equals(VertexSwizzleSegment other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The commands match only when both refer to the same list or both are null, since
            // List<uint> uses reference equality.
            return vertex_size == other.vertex_size && vertex_count == other.vertex_count && byte_offset == other.byte_offset && Equals(commands, other.commands);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((VertexSwizzleSegment)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplication by 397 wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                int hashCode = (int)vertex_size;
                hashCode = (hashCode * 397) ^ (int)vertex_count;
                hashCode = (hashCode * 397) ^ (int)byte_offset;
                // Uses the list's reference hash, which matches Equals treating only the same list
                // instance as equal.
                hashCode = (hashCode * 397) ^ (commands != null ? commands.GetHashCode() : 0);
                return hashCode;
            }
        }

        public uint VertexSize
        {
            get { return vertex_size; }
            set
            {
                if (value == vertex_size) return;
                vertex_size = value;
                OnPropertyChanged("VertexSize");
            }
        }

        public uint VertexCount
        {
            get { return vertex_count; }
            set
            {
                if (value == vertex_count) return;
                vertex_count = value;
                OnPropertyChanged("VertexCount");
            }
        }

        public uint ByteOffset
        {
            get { return byte_offset; }
            set
            {
                if (value == byte_offset) return;
                byte_offset = value;
                OnPropertyChanged("ByteOffset");
            }
        }

        public List<uint> Commands
        {
            get { return commands; }
            set
            {
                // Assigning the same list instance raises no notification, even if its contents
                // have changed.
                if (Equals(value, commands)) return;
                commands = value;
                OnPropertyChanged("Commands");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var io = new BinaryStreamWrapper(stream);
            vertex_size = io.ReadUInt32();
            vertex_count = io.ReadUInt32();
            byte_offset = io.ReadUInt32();
            commands = new List<uint>();
            // Integer division drops any remainder: a vertex size of 28 gives 7 commands, and 30
            // also gives 7.
            for (int ii = 0; ii < vertex_size / 4; ii++)
            {
                commands.Add(io.ReadUInt32());
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var io = new BinaryStreamWrapper(stream);
            io.Write(vertex_size);
            io.Write(vertex_count);
            io.Write(byte_offset);
            // The three header fields are already in the stream when this check throws; a size of
            // 28 needs exactly 7 commands.
            if (commands.Count * 4 != vertex_size)
                throw new InvalidDataException("Swizzle Data command count does not match the declared vertex size.");
            foreach (var c in commands)
            {
                io.Write(c);
            }
        }

        public override string ToString()
        {
            // VertexSize and the commands are left out of the text.
            return string.Format("VertexCount: {0}, ByteOffset: {1}", VertexCount, ByteOffset);
        }
    }
}

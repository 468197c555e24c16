/*
 * Stores the swizzle segments a vertex buffer links to: a 32-bit segment count followed by each
 * segment's own serialized form. The block has no tag, since Tag throws and neither ReadData nor
 * WriteData uses it. Equality compares the key, the segment fields and the command lists element
 * by element, after a quick hash check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexSwizzleInfo : InternalLinkedResource, IEquatable<VertexSwizzleInfo>
    {
        private List<VertexSwizzleSegment> segments;

        public List<VertexSwizzleSegment> Segments
        {
            get { return segments; }
            set
            {
                if (Equals(value, segments)) return;
                segments = value;
                OnPropertyChanged("Segments");
            }
        }

        protected override string Tag
        {
            get { throw new System.NotImplementedException(); }
        }

        public VertexSwizzleInfo(IResourceKey key)
            : base(key)
        {
            segments = new List<VertexSwizzleSegment>();
        }

        public VertexSwizzleInfo()
            : this(new ResourceKey())
        {
        }

        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            new BinaryWriter(stream).Write(segments.Count);
            foreach (var x in segments)
            {
                x.Write(stream);
            }
        }

        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            // The count is read as an unsigned 32-bit value, the same 4 bytes WriteData writes
            // from the list's Count.
            uint n = new BinaryReader(stream).ReadUInt32();
            segments = new List<VertexSwizzleSegment>();
            for (int i = 0; i < n; i++)
            {
                VertexSwizzleSegment p = new VertexSwizzleSegment();
                p.Read(stream);
                segments.Add(p);
            }
        }

        /// <summary>
        /// XORs the key, the segment count, each segment's three sizes and every command, so equal
        /// contents give equal hashes. Distinct lists holding the same commands hash alike here,
        /// unlike in VertexSwizzleSegment's own hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Key.GetHashCode() ^
                       segments.Count;
            foreach (var s in segments)
            {
                hash = hash ^
                       s.ByteOffset.GetHashCode() ^
                       s.VertexSize.GetHashCode() ^
                       s.VertexCount.GetHashCode();
                foreach (var c in s.Commands)
                {
                    hash = hash ^ c.GetHashCode();
                }
            }
            return hash;
        }

        public bool Equals(VertexSwizzleInfo other)
        {
            if (other == null) return false;
            if (other.GetHashCode() != GetHashCode()) return false;
            // The key and the count are checked before other.segments is indexed, so the loop
            // below never runs past either list.
            if (!Equals(Key, other.Key) || other.segments.Count != segments.Count) return false;
            for (int i = 0; i < segments.Count; i++)
            {
                var a = segments[i];
                var b = other.segments[i];
                if (!Equals(a.ByteOffset, b.ByteOffset) ||
                    !Equals(a.VertexSize, b.VertexSize) ||
                    !Equals(a.VertexCount, b.VertexCount)) return false;
                // Commands are compared value by value here, because VertexSwizzleSegment.Equals
                // treats only the same list instance as equal.
                List<uint> ca = a.Commands;
                List<uint> cb = b.Commands;
                if (ca.Count != cb.Count) return false;
                for (int j = 0; j < ca.Count; j++)
                {
                    if (ca[j] != cb[j]) return false;
                }
            }
            return true;
        }
    }
}

/*
 * Represents a full vertex layout as an ordered list of VertexDeclaration entries. The list is
 * read and written as a 32-bit count followed by each declaration's own record, and it gives the
 * per-vertex byte stride. FromVertex builds a layout from whichever parts a Vertex has. Equality
 * is order-sensitive, comparing declarations pairwise, so layouts built by FromVertex in its fixed
 * order can be matched against layouts read from a file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.CAS.Geometry
{
    public class VertexFormat : Serializable
    {
        private List<VertexDeclaration> _Declarations;

        public VertexFormat()
        {
            Declarations = new List<VertexDeclaration>();
        }

        public List<VertexDeclaration> Declarations
        {
            get => _Declarations;
            set
            {
                // Reference comparison: replacing the list notifies Stride, but adding to or
                // editing the current list raises nothing.
                if (Equals(_Declarations, value))
                {
                    return;
                }

                _Declarations = value;
                OnPropertyChanged(nameof(Stride));
                OnPropertyChanged(nameof(Declarations));
            }
        }

        /// <summary>
        /// Bytes per vertex, the sum of the declarations' Size; e.g. Position 12 + Normal 12 + one
        /// UV 8 + Color 4 gives 36.
        /// </summary>
        public int Stride => Declarations.Sum(x => x.Size);

        public override void Read(Stream stream)
        {
            // Each declaration reads its own 9-byte record from the same stream, so the count must
            // come first and the records are consumed in order.
            Declarations = new List<VertexDeclaration>();
            var reader = new BinaryReader(stream);
            int size = reader.ReadInt32();
            for (int i = 0; i < size; i++)
            {
                var decl = new VertexDeclaration();
                decl.Read(stream);
                Declarations.Add(decl);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(Declarations.Count);
            foreach (var decl in Declarations)
            {
                decl.Write(stream);
            }
        }

        /// <summary>
        /// Adds declarations in a fixed order, skipping any part that is null: Position, Normal,
        /// one UV per entry in vertex.UV, Color, BlendIndex, BlendWeight, Tangent. The order
        /// matters because Equals compares positions pairwise.
        /// </summary>
        public void FromVertex(Vertex vertex)
        {
            Declarations = new List<VertexDeclaration>();
            if (vertex.Position != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Position, Format = VertexElementFormat.Float, Size = 12 });
            }

            if (vertex.Normal != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Normal, Format = VertexElementFormat.Float, Size = 12 });
            }

            if (vertex.UV != null)
            {
                foreach (var uv in vertex.UV)
                {
                    Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.UV, Format = VertexElementFormat.Float, Size = 8 });
                }
            }

            if (vertex.Color != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Color, Format = VertexElementFormat.ARGB, Size = 4 });
            }

            if (vertex.BlendIndices != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.BlendIndex, Format = VertexElementFormat.Byte, Size = 4 });
            }

            if (vertex.BlendWeights != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.BlendWeight, Format = VertexElementFormat.Byte, Size = 4 });
            }

            if (vertex.Tangents != null)
            {
                Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Tangent, Format = VertexElementFormat.Float, Size = 12 });
            }
        }

        public override int GetHashCode()
        {
            // XOR of the declaration hashes ignores order and cancels identical pairs, so a layout
            // with two equal UV declarations hashes like one with none; Equals still tells them
            // apart.
            int hashCode = 0;
            foreach (var decl in Declarations)
            {
                hashCode ^= decl.GetHashCode();
            }

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // Uses as, so a subclass instance can compare equal; the count is checked first, then
            // each index in order.
            var format = obj as VertexFormat;
            if (format == null)
            {
                return false;
            }

            if (format.Declarations.Count != Declarations.Count)
            {
                return false;
            }

            for (int i = 0; i < Declarations.Count; i++)
            {
                if (!Declarations[i].Equals(format.Declarations[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}

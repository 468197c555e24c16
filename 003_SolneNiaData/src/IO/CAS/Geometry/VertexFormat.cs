/*
 * Describes a vertex layout as an ordered list of VertexDeclaration entries, each giving a usage,
 * an element format and a byte size. Read and Write serialize the list as an Int32 count followed
 * by each declaration's own serialized form, in list order. FromVertex builds the list from
 * whichever attributes of a Vertex are non-null. Stride sums the sizes into bytes per vertex, and
 * Equals and GetHashCode compare two formats by their declarations.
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
        /// <summary>
        /// Order matters: Equals compares entries by position, and FromVertex fixes the order as
        /// Position, Normal, UV sets, Color, BlendIndex, BlendWeight, Tangent.
        /// </summary>
        List<VertexDeclaration> declarations;

        public VertexFormat() : base()
        {
            declarations = new List<VertexDeclaration>();
        }

        public List<VertexDeclaration> Declarations
        {
            get { return declarations; }
            set
            {
                // Assigning the list instance already held is ignored, so no change notification
                // fires for it.
                if (value == declarations)
                    return;

                declarations = value;
                OnPropertyChanged("Declarations");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The field is replaced directly, so no Declarations notification is raised, and a
            // list obtained earlier from the property is left as it was.
            declarations = new List<VertexDeclaration>();

            BinaryReader reader = new BinaryReader(stream);
            int count = reader.ReadInt32();

            for (int i = 0; i < count; i++)
            {
                VertexDeclaration declaration = new VertexDeclaration();
                declaration.Read(stream);
                declarations.Add(declaration);
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(declarations.Count);

            foreach (VertexDeclaration declaration in declarations)
            {
                declaration.Write(stream);
            }
        }

        public void FromVertex(Vertex vertex)
        {
            // The list starts empty, so a vertex whose attributes are all null yields no
            // declarations and a Stride of 0.
            declarations = new List<VertexDeclaration>();

            if (vertex.Position != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.Position,
                    Format = VertexElementFormat.Float,
                    Size = 12
                });

            if (vertex.Normal != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.Normal,
                    Format = VertexElementFormat.Float,
                    Size = 12
                });

            if (vertex.UV != null)
            {
                // One 8-byte UV declaration is added for each array in vertex.UV, whatever that
                // array holds, so two UV sets give two entries.
                foreach (float[] _ in vertex.UV)
                {
                    declarations.Add(new VertexDeclaration()
                    {
                        Usage = VertexElementUsage.UV,
                        Format = VertexElementFormat.Float,
                        Size = 8
                    });
                }
            }

            if (vertex.Color != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.Color,
                    Format = VertexElementFormat.ARGB,
                    Size = 4
                });

            if (vertex.BlendIndices != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.BlendIndex,
                    Format = VertexElementFormat.Byte,
                    Size = 4
                });

            if (vertex.BlendWeights != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.BlendWeight,
                    Format = VertexElementFormat.Byte,
                    Size = 4
                });

            if (vertex.Tangents != null)
                declarations.Add(new VertexDeclaration()
                {
                    Usage = VertexElementUsage.Tangent,
                    Format = VertexElementFormat.Float,
                    Size = 12
                });
        }

        /// <summary>
        /// Example: position (12), normal (12), two UV sets (8 each) and tangents (12) give
        /// 12+12+8+8+12 = 52 bytes per vertex.
        /// </summary>
        public int Stride { get { return declarations.Sum(x => (int)x.Size); } }

        public override int GetHashCode()
        {
            int hash = 0;

            foreach (VertexDeclaration element in declarations)
            {
                // XOR makes the hash independent of order. That still agrees with the
                // order-sensitive Equals, because equal formats hash alike. Two declarations with
                // equal hash codes cancel each other out.
                hash ^= element.GetHashCode();
            }

            return hash;
        }

        public override bool Equals(object obj)
        {
            VertexFormat format = obj as VertexFormat;

            if (format == null)
                return false;

            // Lists of different lengths can never match, and this check also keeps the loop below
            // from indexing past the shorter list.
            if (format.declarations.Count != declarations.Count)
                return false;

            for (int i = 0; i < declarations.Count; i++)
            {
                if (!declarations[i].Equals(format.declarations[i]))
                    return false;
            }

            return true;
        }
    }
}

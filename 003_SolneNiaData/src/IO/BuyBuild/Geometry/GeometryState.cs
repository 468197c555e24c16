/*
 * Stores a uint name and four integer start and count values, and reads or writes them as five
 * consecutive values in the same fixed order. Property setters skip unchanged values and raise
 * change notifications, while Read assigns the fields directly, so loading raises none.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class GeometryState : Serializable
    {
        private uint name;
        private int start_index;
        private int start_vertex;
        private int vertex_count;
        private int index_count;

        public uint Name {
            get { return name; }
            set {
                // Returning early on an equal value keeps listeners from seeing a change event
                // when nothing changed; the other setters follow the same pattern.
                if (value == name) return;
                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public int StartIndex {
            get { return start_index; }
            set {
                if (value == start_index) return;
                start_index = value;
                OnPropertyChanged(nameof(StartIndex));
            }
        }

        public int StartVertex {
            get { return start_vertex; }
            set {
                if (value == start_vertex) return;
                start_vertex = value;
                OnPropertyChanged(nameof(StartVertex));
            }
        }

        public int VertexCount {
            get { return vertex_count; }
            set {
                if (value == vertex_count) return;
                vertex_count = value;
                OnPropertyChanged(nameof(VertexCount));
            }
        }

        public int IndexCount {
            get { return index_count; }
            set {
                if (value == index_count) return;
                index_count = value;
                OnPropertyChanged(nameof(IndexCount));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // Read and Write each wrap the caller's stream and leave its position just past the
            // five values, so the caller can go on with whatever follows.
            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);

            // Fields are set directly rather than through the setters, so no change notifications
            // fire while loading.
            name = f_Reader.ReadUInt32();
            start_index = f_Reader.ReadInt32();
            start_vertex = f_Reader.ReadInt32();
            vertex_count = f_Reader.ReadInt32();
            index_count = f_Reader.ReadInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            // The order must match Read: name, start index, start vertex, vertex count, index
            // count.
            f_Writer.Write(name);
            f_Writer.Write(start_index);
            f_Writer.Write(start_vertex);
            f_Writer.Write(vertex_count);
            f_Writer.Write(index_count);
        }

        public override string ToString()
        {
            return
                $"Name: {Name}, StartIndex: {StartIndex}, StartVertex: {StartVertex}, VertexCount: {VertexCount}, IndexCount: {IndexCount}";
        }
    }
}

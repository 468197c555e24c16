/*
 * Occluder record stored after the lights in a light resource: an occluder type, an origin, a
 * normal, x and y axis vectors, and a pair offset. Read and Write handle these in the same order.
 * Unlike lights, occluders have no type id or padding. Property setters skip a value equal to the
 * current one and otherwise raise a change notification.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Windows.Media.Media3D;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class Occluder : Serializable
    {
        /// <summary>
        /// Stored as a uint on disk and cast to the enum, so any value is kept, even one the enum
        /// does not name.
        /// </summary>
        private OccluderType type;
        private Vector3D origin;
        private Vector3D normal;
        private Vector3D x_axis;
        private Vector3D y_axis;
        private float pair_offset;

        public OccluderType Type
        {
            get { return type; }
            set
            {
                if (value == type) return;
                type = value;
                OnPropertyChanged();
            }
        }

        public Vector3D Origin
        {
            get { return origin; }
            set
            {
                if (value.Equals(origin)) return;
                origin = value;
                OnPropertyChanged();
            }
        }

        public Vector3D Normal
        {
            get { return normal; }
            set
            {
                if (value.Equals(normal)) return;
                normal = value;
                OnPropertyChanged();
            }
        }

        public Vector3D XAxis
        {
            get { return x_axis; }
            set
            {
                if (value.Equals(x_axis)) return;
                x_axis = value;
                OnPropertyChanged();
            }
        }

        public Vector3D YAxis
        {
            get { return y_axis; }
            set
            {
                if (value.Equals(y_axis)) return;
                y_axis = value;
                OnPropertyChanged();
            }
        }

        public float PairOffset
        {
            get { return pair_offset; }
            set
            {
                if (value.Equals(pair_offset)) return;
                pair_offset = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fields are assigned directly, so no change notifications fire while loading. The owning
        /// resource calls this once for each occluder, in sequence.
        /// </summary>
        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            type = (OccluderType)reader.ReadUInt32();
            origin = reader.DeserializeVector3();
            normal = reader.DeserializeVector3();
            x_axis = reader.DeserializeVector3();
            y_axis = reader.DeserializeVector3();
            pair_offset = reader.ReadFloat();
        }

        /// <summary>
        /// Must write exactly what Read consumes, because occluders are packed back to back with
        /// nothing between them to resync on.
        /// </summary>
        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write((uint)type);
            writer.SerializeVector3(origin);
            writer.SerializeVector3(normal);
            writer.SerializeVector3(x_axis);
            writer.SerializeVector3(y_axis);
            writer.Write(pair_offset);
        }
    }
}

/*
 * Extends the base light with two direction vectors, four floats, three further vectors and a
 * uint, read and written after the base light's own fields. The stream order is At, Right, Width,
 * Height, FalloffAngle, WindowTopBottomAngle, V1, V2, V3, B1, and Read and Write must keep it
 * matched. SquareWindowLight shares the whole layout and differs only in LightType. Setters skip
 * equal values and raise change notifications, while Read assigns fields directly.
 */
using System.Windows.Media.Media3D;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class SquareAreaLight : Light
    {
        private Vector3D at;
        private Vector3D right;
        private float width;
        private float height;
        private float falloff_angle;
        private float window_top_bottom_angle;
        private Vector3D v1;
        private Vector3D v2;
        private Vector3D v3;
        /// <summary>
        /// The only integer field; it comes last in the stream, after the three trailing vectors.
        /// </summary>
        private uint b1;

        /// <summary>
        /// Declared first here but read and written last.
        /// </summary>
        public uint B1 {
            get { return b1; }
            set {
                if (value == b1) return;
                b1 = value;
                OnPropertyChanged(nameof(B1));
            }
        }

        public Vector3D V1 {
            get { return v1; }
            set {
                if (value.Equals(v1)) return;
                v1 = value;
                OnPropertyChanged(nameof(V1));
            }
        }

        public Vector3D V2 {
            get { return v2; }
            set {
                if (value.Equals(v2)) return;
                v2 = value;
                OnPropertyChanged(nameof(V2));
            }
        }

        public Vector3D V3 {
            get { return v3; }
            set {
                if (value.Equals(v3)) return;
                v3 = value;
                OnPropertyChanged(nameof(V3));
            }
        }

        public Vector3D At {
            get { return at; }
            set {
                if (value.Equals(at)) return;
                at = value;
                OnPropertyChanged(nameof(At));
            }
        }

        public Vector3D Right {
            get { return right; }
            set {
                if (value.Equals(right)) return;
                right = value;
                OnPropertyChanged(nameof(Right));
            }
        }

        public float Width {
            get { return width; }
            set {
                if (value.Equals(width)) return;
                width = value;
                OnPropertyChanged(nameof(Width));
            }
        }

        public float Height {
            get { return height; }
            set {
                if (value.Equals(height)) return;
                height = value;
                OnPropertyChanged(nameof(Height));
            }
        }

        public float FalloffAngle {
            get { return falloff_angle; }
            set {
                if (value.Equals(falloff_angle)) return;
                falloff_angle = value;
                OnPropertyChanged(nameof(FalloffAngle));
            }
        }

        public float WindowTopBottomAngle {
            get { return window_top_bottom_angle; }
            set {
                if (value.Equals(window_top_bottom_angle)) return;
                window_top_bottom_angle = value;
                OnPropertyChanged(nameof(WindowTopBottomAngle));
            }
        }

        /// <summary>
        /// Identifies this subclass; SquareWindowLight overrides it with its own value.
        /// </summary>
        public override int LightType => 9;

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The base fields come first in the stream, so base.Read must run before these reads.
            base.Read(stream, resources);

            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);
            // Fields are set directly, so loading raises no change notifications.
            at = f_Reader.DeserializeVector3();
            right = f_Reader.DeserializeVector3();
            width = f_Reader.ReadFloat();
            height = f_Reader.ReadFloat();
            falloff_angle = f_Reader.ReadFloat();
            window_top_bottom_angle = f_Reader.ReadFloat();
            // The three vectors follow the four floats and precede B1.
            v1 = f_Reader.DeserializeVector3();
            v2 = f_Reader.DeserializeVector3();
            v3 = f_Reader.DeserializeVector3();
            b1 = f_Reader.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            // Base fields are written first to match Read.
            base.Write(stream, resources);
            // Same order as Read, ending with B1.
            f_Writer.SerializeVector3(at);
            f_Writer.SerializeVector3(right);
            f_Writer.Write(width);
            f_Writer.Write(height);
            f_Writer.Write(falloff_angle);
            f_Writer.Write(window_top_bottom_angle);
            f_Writer.SerializeVector3(v1);
            f_Writer.SerializeVector3(v2);
            f_Writer.SerializeVector3(v3);
            f_Writer.Write(b1);
        }
    }

    /// <summary>
    /// Inherits every field and the full Read and Write layout; only the LightType value differs,
    /// so any field change in SquareAreaLight changes this layout as well.
    /// </summary>
    public class SquareWindowLight : SquareAreaLight
    {
        public override int LightType => 7;
    }
}

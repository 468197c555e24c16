/*
 * Extends the base light with a direction vector, two floats and three further vectors, read and
 * written after the base light's own fields. The stream order is At, FalloffAngle, BlurScale, V1,
 * V2, V3, and Read and Write must keep it matched. Setters skip equal values and raise change
 * notifications, while Read assigns fields directly.
 */
using System.Windows.Media.Media3D;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class SpotLight : Light
    {
        private Vector3D at;
        private float falloff_angle;
        private float blur_scale;
        private Vector3D v1;
        private Vector3D v2;
        private Vector3D v3;

        public SpotLight() {
            // Vector3D is a struct, so the other vectors start as zero vectors too.
            at = new Vector3D();
        }

        /// <summary>
        /// Declaration order here differs from stream order, where V1 and V2 come before V3.
        /// </summary>
        public Vector3D V3 {
            get { return v3; }
            set {
                if (value.Equals(v3)) return;
                v3 = value;
                OnPropertyChanged(nameof(V3));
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

        public Vector3D At {
            get { return at; }
            set {
                if (value.Equals(at)) return;
                at = value;
                OnPropertyChanged(nameof(At));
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

        public float BlurScale {
            get { return blur_scale; }
            set {
                if (value.Equals(blur_scale)) return;
                blur_scale = value;
                OnPropertyChanged(nameof(BlurScale));
            }
        }

        /// <summary>
        /// Identifies this subclass; each light class shown returns a different value.
        /// </summary>
        public override int LightType => 4;

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The base fields come first in the stream, so base.Read must run before these reads.
            base.Read(stream, resources);

            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);
            // Fields are set directly, so loading raises no change notifications.
            at = f_Reader.DeserializeVector3();
            falloff_angle = f_Reader.ReadFloat();
            blur_scale = f_Reader.ReadFloat();
            v1 = f_Reader.DeserializeVector3();
            v2 = f_Reader.DeserializeVector3();
            v3 = f_Reader.DeserializeVector3();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            base.Write(stream, resources);
            // Same order as Read: At, FalloffAngle, BlurScale, then V1, V2, V3.
            f_Writer.SerializeVector3(at);
            f_Writer.Write(falloff_angle);
            f_Writer.Write(blur_scale);
            f_Writer.SerializeVector3(v1);
            f_Writer.SerializeVector3(v2);
            f_Writer.SerializeVector3(v3);
        }
    }
}

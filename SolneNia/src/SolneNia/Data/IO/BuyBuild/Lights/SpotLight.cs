/*
 * Light with type code 4. After the base fields it stores a vector At, a falloff angle, a blur
 * scale and three further vectors V1 to V3. The stream order differs from the order of the
 * declarations here: Read and Write both use At, FalloffAngle, BlurScale, V1, V2, V3.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class SpotLight : Light
    {
        public SpotLight()
        {
            // At starts as the zero vector; V1, V2 and V3 keep their zero default.
            At = new Vector3();
        }

        private Vector3 v3;

        public Vector3 V3
        {
            get {
                return v3;
            }

            set {
                // Each setter returns early on an equal value, so only real changes notify.
                if (v3 == value)
                    return;

                v3 = value;
                OnPropertyChanged(nameof(V3));
            }
        }

        private Vector3 v1;

        public Vector3 V1
        {
            get {
                return v1;
            }

            set {
                if (v1 == value)
                    return;

                v1 = value;
                OnPropertyChanged(nameof(V1));
            }
        }

        private Vector3 v2;

        public Vector3 V2
        {
            get {
                return v2;
            }

            set {
                if (v2 == value)
                    return;

                v2 = value;
                OnPropertyChanged(nameof(V2));
            }
        }

        private Vector3 at;

        public Vector3 At
        {
            get {
                return at;
            }

            set {
                if (at == value)
                    return;

                at = value;
                OnPropertyChanged(nameof(At));
            }
        }

        private float falloff_angle;

        public float FalloffAngle
        {
            get {
                return falloff_angle;
            }

            set {
                if (falloff_angle == value)
                    return;

                falloff_angle = value;
                OnPropertyChanged(nameof(FalloffAngle));
            }
        }

        private float blur_scale;

        public float BlurScale
        {
            get {
                return blur_scale;
            }

            set {
                if (blur_scale == value)
                    return;

                blur_scale = value;
                OnPropertyChanged(nameof(BlurScale));
            }
        }

        /// <summary>
        /// This code selects SpotLight in Light's type table and is written as the first value of
        /// the light's slot.
        /// </summary>
        public override int LightType {
            get { return 4; }
        }

        public override void Read(Stream stream)
        {
            // The base fields come first, so a SpotLight record is the base data followed by the
            // fields below.
            base.Read(stream);

            var reader = new BinaryStreamWrapper(stream);

            // The fields must be read in exactly the order Write uses, or every later value
            // shifts.
            At = reader.DeserializeVector3();
            FalloffAngle = reader.ReadFloat();
            BlurScale = reader.ReadFloat();
            V1 = reader.DeserializeVector3();
            V2 = reader.DeserializeVector3();
            V3 = reader.DeserializeVector3();
        }

        public override void Write(Stream stream)
        {
            // Calling the base first keeps the shared fields at the front, as Read expects.
            base.Write(stream);

            var writer = new BinaryStreamWrapper(stream);

            writer.SerializeVector3(At);
            writer.Write(FalloffAngle);
            writer.Write(BlurScale);
            writer.SerializeVector3(V1);
            writer.SerializeVector3(V2);
            writer.SerializeVector3(V3);
        }
    }
}

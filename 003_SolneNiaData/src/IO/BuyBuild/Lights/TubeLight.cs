/*
 * Extends the base light with a direction vector and two floats, At, TubeLength and BlurScale in
 * that stream order, read and written after the base light's own fields. Setters skip equal values
 * and raise change notifications, while Read assigns fields directly.
 */
using System.Windows.Media.Media3D;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class TubeLight : Light
    {
        private Vector3D at;
        private float tube_length;
        private float blur_scale;

        public Vector3D At {
            get { return at; }
            set {
                if (value.Equals(at)) return;
                at = value;
                OnPropertyChanged(nameof(At));
            }
        }

        public float TubeLength {
            get { return tube_length; }
            set {
                if (value.Equals(tube_length)) return;
                tube_length = value;
                OnPropertyChanged(nameof(TubeLength));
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
        public override int LightType => 6;

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The base fields come first in the stream, so base.Read must run before these reads.
            base.Read(stream, resources);

            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);
            at = f_Reader.DeserializeVector3();
            tube_length = f_Reader.ReadFloat();
            blur_scale = f_Reader.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            base.Write(stream, resources);
            // Same order as Read: At, TubeLength, BlurScale.
            f_Writer.SerializeVector3(at);
            f_Writer.Write(tube_length);
            f_Writer.Write(blur_scale);
        }
    }
}

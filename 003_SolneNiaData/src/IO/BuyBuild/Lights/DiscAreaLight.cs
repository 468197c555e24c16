/*
 * Disc-shaped area light that adds an at vector, a right vector, a radius and three more vectors
 * to the common light record. Read and Write first hand the shared fields to the base class, then
 * handle these in one fixed order: at, right, radius, v1, v2, v3. The two methods must stay mirror
 * images, or the fixed-size light records in the owning resource will drift. Each property setter
 * ignores a value equal to the current one and otherwise raises a change notification.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Windows.Media.Media3D;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class DiscAreaLight : Light
    {
        private Vector3D at;
        private Vector3D right;
        private float radius;
        private Vector3D v1;
        private Vector3D v2;
        private Vector3D v3;

        public Vector3D V1
        {
            get { return v1; }
            set
            {
                if (value.Equals(v1)) return;
                v1 = value;
                OnPropertyChanged();
            }
        }
        public Vector3D V2
        {
            get { return v2; }
            set
            {
                if (value.Equals(v2)) return;
                v2 = value;
                OnPropertyChanged();
            }
        }
        public Vector3D V3
        {
            get { return v3; }
            set
            {
                if (value.Equals(v3)) return;
                v3 = value;
                OnPropertyChanged();
            }
        }
        public Vector3D At
        {
            get { return at; }
            set
            {
                if (value.Equals(at)) return;
                at = value;
                OnPropertyChanged();
            }
        }
        public Vector3D Right
        {
            get { return right; }
            set
            {
                if (value.Equals(right)) return;
                right = value;
                OnPropertyChanged();
            }
        }
        public float Radius
        {
            get { return radius; }
            set
            {
                if (value.Equals(radius)) return;
                radius = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fields are assigned directly, so loading raises no change notifications. The stream must
        /// sit just after the light type id, which the owning resource has already consumed.
        /// </summary>
        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            base.Read(stream, resources);
            var reader = new BinaryStreamWrapper(stream);
            at = reader.DeserializeVector3();
            right = reader.DeserializeVector3();
            radius = reader.ReadFloat();
            v1 = reader.DeserializeVector3();
            v2 = reader.DeserializeVector3();
            v3 = reader.DeserializeVector3();
        }

        /// <summary>
        /// The type id is not written here; the caller writes it before calling this and pads the
        /// record afterwards.
        /// </summary>
        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            base.Write(stream, resources);
            var writer = new BinaryStreamWrapper(stream);
            writer.SerializeVector3(at);
            writer.SerializeVector3(right);
            writer.Write(radius);
            writer.SerializeVector3(v1);
            writer.SerializeVector3(v2);
            writer.SerializeVector3(v3);
        }

        /// <summary>
        /// Light.CreateLight maps id 10 back to this class. A subclass that overrides it reuses
        /// this layout under its own id.
        /// </summary>
        public override int LightType => 10;
    }
}

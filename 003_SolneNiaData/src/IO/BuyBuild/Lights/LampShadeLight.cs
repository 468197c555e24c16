/*
 * Lamp-shade light: after the shared base fields, the record stores an at vector, a falloff angle,
 * a rig multiplier, a bottom angle, a shade color and three vectors. Read and Write call the base
 * first and then handle these fields in one matching order, which fixes the byte layout inside the
 * owning resource's fixed-size light record. Property setters skip a value equal to the current
 * one and otherwise raise a change notification for bindings.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class LampShadeLight : Light
    {
        private Vector3D at;
        private float falloff_angle;
        private float shade_light_rig_multiplier;
        private float bottom_angle;
        /// <summary>
        /// Stored with the RgbSc color helpers, the same pair the base class uses for its own
        /// color.
        /// </summary>
        private Color shade_color;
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

        public float FalloffAngle
        {
            get { return falloff_angle; }
            set
            {
                if (value.Equals(falloff_angle)) return;
                falloff_angle = value;
                OnPropertyChanged();
            }
        }

        public float ShadeLightRigMultiplier
        {
            get { return shade_light_rig_multiplier; }
            set
            {
                if (value.Equals(shade_light_rig_multiplier)) return;
                shade_light_rig_multiplier = value;
                OnPropertyChanged();
            }
        }

        public float BottomAngle
        {
            get { return bottom_angle; }
            set
            {
                if (value.Equals(bottom_angle)) return;
                bottom_angle = value;
                OnPropertyChanged();
            }
        }

        public Color ShadeColor
        {
            get { return shade_color; }
            set
            {
                if (value.Equals(shade_color)) return;
                shade_color = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Light.CreateLight uses this id to rebuild this class when a light resource is read.
        /// </summary>
        public override int LightType => 5;

        /// <summary>
        /// The caller has already read the type id. Fields are assigned directly, so no
        /// notifications fire while loading.
        /// </summary>
        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            base.Read(stream, resources);
            var reader = new BinaryStreamWrapper(stream);
            at = reader.DeserializeVector3();
            falloff_angle = reader.ReadFloat();
            shade_light_rig_multiplier = reader.ReadFloat();
            bottom_angle = reader.ReadFloat();
            // The shade color sits between the three floats and the trailing vectors; moving this
            // call would shift every later field.
            shade_color = reader.DeserializeColorRgbSc();
            v1 = reader.DeserializeVector3();
            v2 = reader.DeserializeVector3();
            v3 = reader.DeserializeVector3();
        }

        /// <summary>
        /// Must mirror Read field for field; the caller writes the type id first and adds the zero
        /// padding afterwards.
        /// </summary>
        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            base.Write(stream, resources);
            var writer = new BinaryStreamWrapper(stream);
            writer.SerializeVector3(at);
            writer.Write(falloff_angle);
            writer.Write(shade_light_rig_multiplier);
            writer.Write(bottom_angle);
            writer.SerializeColorRgbSc(shade_color);
            writer.SerializeVector3(v1);
            writer.SerializeVector3(v2);
            writer.SerializeVector3(v3);
        }
    }
}

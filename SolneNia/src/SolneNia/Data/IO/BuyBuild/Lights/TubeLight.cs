/*
 * Light with type code 6. After the base fields it stores a vector At, a tube length and a blur
 * scale, in that order. Read and Write call the base first, so this record is the shared position,
 * colour and intensity followed by these three values. Each setter ignores an equal value and
 * otherwise raises a change notification.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class TubeLight : Light
    {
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

        private float tubelength;

        public float TubeLength
        {
            get {
                return tubelength;
            }

            set {
                if (tubelength == value)
                    return;

                tubelength = value;
                OnPropertyChanged(nameof(TubeLength));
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
        /// This code selects TubeLight in Light's type table and is written by LightResource before
        /// the light's data.
        /// </summary>
        public override int LightType {
            get { return 6; }
        }

        public override void Read(Stream stream)
        {
            // Base fields first; the fields here follow in the order At, TubeLength, BlurScale.
            base.Read(stream);
            var reader = new BinaryStreamWrapper(stream);

            At = reader.DeserializeVector3();
            TubeLength = reader.ReadFloat();
            BlurScale = reader.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            // Writes in the same order Read uses, so a written TubeLight reads back with the same
            // values.
            base.Write(stream);
            var writer = new BinaryStreamWrapper(stream);

            writer.SerializeVector3(At);
            writer.Write(TubeLength);
            writer.Write(BlurScale);
        }
    }
}

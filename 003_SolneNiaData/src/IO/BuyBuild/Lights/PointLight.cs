/*
 * Extends the base light with nine floats, read and written after the base light's own fields and
 * exposed one by one as U1 to U9.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class PointLight : Light
    {
        /// <summary>
        /// The constructor fixes the array at nine entries, and Read and Write loop over its
        /// length, so the stored layout is nine floats in index order.
        /// </summary>
        private float[] unknown_values;

        /// <summary>
        /// These accessors write straight into the array and raise no change notification.
        /// </summary>
        public float U1 {
            get { return unknown_values[0]; }
            set { unknown_values[0] = value; }
        }

        public float U2 {
            get { return unknown_values[1]; }
            set { unknown_values[1] = value; }
        }

        public float U3 {
            get { return unknown_values[2]; }
            set { unknown_values[2] = value; }
        }

        public float U4 {
            get { return unknown_values[3]; }
            set { unknown_values[3] = value; }
        }

        public float U5 {
            get { return unknown_values[4]; }
            set { unknown_values[4] = value; }
        }

        public float U6 {
            get { return unknown_values[5]; }
            set { unknown_values[5] = value; }
        }

        public float U7 {
            get { return unknown_values[6]; }
            set { unknown_values[6] = value; }
        }

        public float U8 {
            get { return unknown_values[7]; }
            set { unknown_values[7] = value; }
        }

        public float U9 {
            get { return unknown_values[8]; }
            set { unknown_values[8] = value; }
        }

        /// <summary>
        /// Identifies this subclass; each light class shown returns a different value.
        /// </summary>
        public override int LightType => 3;

        public PointLight()
        {
            unknown_values = new float[9];
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The base fields precede the nine floats in the stream, so base.Read must run first;
            // Write keeps the same order.
            base.Read(stream, resources);

            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);
            for (int i = 0; i < unknown_values.Length; i++) {
                unknown_values[i] = f_Reader.ReadFloat();
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            base.Write(stream, resources);
            foreach (var x in unknown_values) {
                f_Writer.Write(x);
            }
        }
    }
}

/*
 * Light with type code 3. After the base fields it stores nine floats in one fixed array, exposed
 * one by one as U1 to U9. Read and Write call the base first, so the floats always follow
 * position, colour and intensity in the stream.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class PointLight : Light
    {
        public PointLight()
        {
            // The array length sets how many floats Read and Write handle, because both loop over
            // the whole array.
            unknown_values = new float[9];
        }

        /// <summary>
        /// The array reference never changes; only its elements are updated, by the setters and by
        /// Read.
        /// </summary>
        private readonly float[] unknown_values;

        public float U1
        {
            get {
                return unknown_values[0];
            }

            set {
                // The setter compares through the getter, so it reads the same element it writes.
                // U1 maps to index 0 and U9 to index 8.
                if (U1 == value)
                    return;

                unknown_values[0] = value;
                OnPropertyChanged(nameof(U1));
            }
        }

        public float U2
        {
            get {
                return unknown_values[1];
            }

            set {
                if (U2 == value)
                    return;

                unknown_values[1] = value;
                OnPropertyChanged(nameof(U2));
            }
        }

        public float U3
        {
            get {
                return unknown_values[2];
            }

            set {
                if (U3 == value)
                    return;

                unknown_values[2] = value;
                OnPropertyChanged(nameof(U3));
            }
        }

        public float U4
        {
            get {
                return unknown_values[3];
            }

            set {
                if (U4 == value)
                    return;

                unknown_values[3] = value;
                OnPropertyChanged(nameof(U4));
            }
        }

        public float U5
        {
            get {
                return unknown_values[4];
            }

            set {
                if (U5 == value)
                    return;

                unknown_values[4] = value;
                OnPropertyChanged(nameof(U5));
            }
        }

        public float U6
        {
            get {
                return unknown_values[5];
            }

            set {
                if (U6 == value)
                    return;

                unknown_values[5] = value;
                OnPropertyChanged(nameof(U6));
            }
        }

        public float U7
        {
            get {
                return unknown_values[6];
            }

            set {
                if (U7 == value)
                    return;

                unknown_values[6] = value;
                OnPropertyChanged(nameof(U7));
            }
        }

        public float U8
        {
            get {
                return unknown_values[7];
            }

            set {
                if (U8 == value)
                    return;

                unknown_values[7] = value;
                OnPropertyChanged(nameof(U8));
            }
        }

        public float U9
        {
            get {
                return unknown_values[8];
            }

            set {
                if (U9 == value)
                    return;

                unknown_values[8] = value;
                OnPropertyChanged(nameof(U9));
            }
        }

        public override int LightType {
            // This code is the key Light.CreateLight uses to pick this class and the value
            // LightResource writes before the light's data.
            get { return 3; }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            var reader = new BinaryStreamWrapper(stream);

            // Read fills the array in place, so U1 to U9 raise no change notifications when
            // loaded. The base properties still notify through their setters.
            for (int i = 0; i < unknown_values.Length; i++)
                unknown_values[i] = reader.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            // The base fields are written before the floats, matching the order in Read.
            base.Write(stream);

            foreach (float f in unknown_values)
                writer.Write(f);
        }
    }
}

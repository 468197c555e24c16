/*
 * Base for every light kind in a light resource. It holds position, colour and intensity and reads
 * and writes them in that order. Each subclass calls the base Read or Write first and then adds
 * its own fields. A static table maps each subclass's LightType code to its type, so CreateLight
 * can build the right subclass from a code read from a stream.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Numerics;
using System.Windows.Media;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public abstract class Light : Core.Serializable
    {
        public Light()
        {
            Transform = new Vector3();
        }

        public abstract int LightType { get; }

        private Vector3 transform;

        public Vector3 Transform
        {
            get {
                return transform;
            }

            set
            {
                // Each setter returns early on an equal value, so OnPropertyChanged fires only on
                // a real change.
                if (transform == value)
                    return;

                transform = value;
                OnPropertyChanged(nameof(Transform));
            }
        }

        private Color color;

        public Color Color
        {
            get {
                return color;
            }

            set {
                if (color == value)
                    return;

                color = value;
                OnPropertyChanged(nameof(Color));
            }
        }

        private float intensity;

        public float Intensity
        {
            get {
                return intensity;
            }

            set {
                if (intensity == value)
                    return;

                intensity = value;
                OnPropertyChanged(nameof(Intensity));
            }
        }

        public override void Read(Stream stream)
        {
            // The stream must already be past the light's type code, which LightResource reads and
            // writes itself.
            var reader = new BinaryStreamWrapper(stream);

            Transform = reader.DeserializeVector3();
            Color = reader.DeserializeColorRgbSc();
            Intensity = reader.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.SerializeVector3(Transform);
            writer.SerializeColorRgbSc(Color);
            writer.Write(Intensity);
        }

        /// <summary>
        /// The table is filled once, on first use of Light. Every non-abstract Light subclass in
        /// the assembly is created through its parameterless constructor so its LightType can be
        /// read. If two subclasses return the same code, ToDictionary throws and the table cannot
        /// be built.
        /// </summary>
        private static Dictionary<int, System.Type> type_map =
            typeof(Light).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(Light).IsAssignableFrom(t)).
            Select(t => new KeyValuePair<int, System.Type>(((Light)System.Activator.CreateInstance(t)).LightType, t)).
            ToDictionary(x => x.Key, y => y.Value);

        public static Light CreateLight(int type)
        {
            // An unregistered code makes the dictionary lookup throw KeyNotFoundException. For
            // example, code 3 gives a new PointLight.
            return (Light)System.Activator.CreateInstance(type_map[type]);
        }

        public override string ToString()
        {
            // Gives the runtime subclass name, such as "TubeLight".
            return GetType().Name.ToString();
        }
    }
}

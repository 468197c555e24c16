/*
 * Abstract base for every light record: it holds a transform vector, a color and an intensity, and
 * maps integer light type ids to concrete subclasses. Subclasses call the base Read and Write
 * first and then append their own fields. The static map is built once by scanning this assembly
 * for concrete Light subclasses, creating one instance of each and keying it by its LightType.
 * CreateLight then turns an id read from a stream into a new object of the right class.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public abstract class Light : Serializable
    {
        private Vector3D transform;
        private Color color;
        private float intensity;

        public Light()
        {
            transform = new Vector3D();
        }

        public Vector3D Transform
        {
            get { return transform; }
            set
            {
                if (value.Equals(transform)) return;
                transform = value;
                OnPropertyChanged();
            }
        }

        public Color Color
        {
            get { return color; }
            set
            {
                if (value.Equals(color)) return;
                color = value;
                OnPropertyChanged();
            }
        }

        public float Intensity
        {
            get { return intensity; }
            set
            {
                if (value.Equals(intensity)) return;
                intensity = value;
                OnPropertyChanged();
            }
        }

        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            transform = reader.DeserializeVector3();
            color = reader.DeserializeColorRgbSc();
            intensity = reader.ReadFloat();
        }

        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.SerializeVector3(transform);
            writer.SerializeColorRgbSc(color);
            writer.Write(intensity);
        }

        /// <summary>
        /// Each concrete subclass needs a public parameterless constructor. If two subclasses
        /// return the same id, ToDictionary throws while the type initializes.
        /// </summary>
        private static Dictionary<int, Type> type_map = typeof(Light).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && typeof(Light).IsAssignableFrom(t))
            .Select(t => new KeyValuePair<int, Type>(((Light)Activator.CreateInstance(t)).LightType, t))
            .ToDictionary(x => x.Key, y => y.Value);

        public abstract int LightType { get; }

        /// <summary>
        /// An id missing from the map makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public static Light CreateLight(int type)
        {
            return (Light)Activator.CreateInstance(type_map[type]);
        }

        /// <summary>
        /// Reports only the class name, such as LampShadeLight.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name.ToString();
        }
    }
}

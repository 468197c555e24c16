/*
 * Holds a box's two corners and moves them to and from a stream as six floats; Read fills Min
 * before Max through the setters, so listeners hear each corner that changed, and Write keeps the
 * same order.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Core.Geometry
{
    /// <summary>
    /// The lower and upper corners of a box, stored as six floats (min x, y, z, then max x, y, z).
    /// </summary>
    public class BoundingBox : DataObject
    {
        private Vector3 min;
        private Vector3 max;

        public Vector3 Min
        {
            get => min;
            set
            {
                // An equal value returns early, so no PropertyChanged is raised for it.
                if (min == value) return;
                min = value;
                OnPropertyChanged();
            }
        }

        public Vector3 Max
        {
            get => max;
            set
            {
                if (max == value) return;
                max = value;
                OnPropertyChanged();
            }
        }

        public void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // Arguments run left to right, so the first three floats are x, y, z.
            Min = new Vector3(r.ReadFloat(), r.ReadFloat(), r.ReadFloat());
            Max = new Vector3(r.ReadFloat(), r.ReadFloat(), r.ReadFloat());
        }

        public void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Min.X);
            w.Write(Min.Y);
            w.Write(Min.Z);
            w.Write(Max.X);
            w.Write(Max.Y);
            w.Write(Max.Z);
        }
    }
}

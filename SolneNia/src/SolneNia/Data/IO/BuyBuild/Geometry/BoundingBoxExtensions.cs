using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    /// <summary>
    /// Growing a bounding box over several meshes: Init empties it (min at the largest value, max
    /// at the smallest), Add widens it to take in another box.
    /// </summary>
    public static class BoundingBoxExtensions
    {
        public static void Init(this BoundingBox box)
        {
            box.Min = new Vector3(float.MaxValue);
            box.Max = new Vector3(float.MinValue);
        }

        public static void Add(this BoundingBox box, BoundingBox other)
        {
            box.Min = Vector3.Min(box.Min, other.Min);
            box.Max = Vector3.Max(box.Max, other.Max);
        }
    }
}

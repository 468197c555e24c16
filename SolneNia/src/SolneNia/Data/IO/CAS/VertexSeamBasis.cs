using System.Collections.Generic;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// One seam vertex of a body frame: its position and the seam vertex id a stitch record names.
    /// The tables, per frame and keyed by LOD level, are loaded by the application at start.
    /// </summary>
    public class VertexSeamBasis
    {
        public static Dictionary<byte, List<VertexSeamBasis>> AdultMale { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> AdultFemale { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> AdultCat { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> ChildCat { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> AdultDog { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> ChildDog { get; set; }
        public static Dictionary<byte, List<VertexSeamBasis>> SmallDog { get; set; }

        public ushort Id { get; set; }

        public float[] Position { get; set; }
    }
}

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// One corner of a footprint polygon on the ground plane, stored as two floats (X, then Y).
    /// </summary>
    public class FootprintPoint
    {
        public float X { get; set; }

        public float Y { get; set; }
    }
}

/*
 * Holds a data offset and an element count as public fields.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class VectorData
    {
        public VectorData() { }

        public long mDataOffset;
        public int Count;
    }
}

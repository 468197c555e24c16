/*
 * Byte order choices: little-endian, which is the zero value, or big-endian.
 */
namespace SolneNia.Data.IO.Util
{
    public enum ByteOrder
    {
        LittleEndian,
        BigEndian
    }
}

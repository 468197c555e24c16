/*
 * String layouts: zero-delimited, four Pascal-style variants, or seven-bit.
 */
namespace SolneNia.Data.IO.Util
{
    public enum StringType
    {
        ZeroDelimited,
        Pascal8,
        Pascal16,
        Pascal32,
        Pascal64,
        SevenBit
    }
}

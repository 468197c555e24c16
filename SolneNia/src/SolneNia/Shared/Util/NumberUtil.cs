/*
 * Tests for powers of two with the clear-lowest-bit trick; for example 12 & 11 is 8, so 12 is not
 * a power.
 */
namespace SolneNia.Shared.Util
{
    public static class NumberUtil
    {
        public static bool IsPowerOfTwo(this int a) {
            return ((ulong)a).IsPowerOfTwo();
        }

        public static bool IsPowerOfTwo(this ulong a) {
            return (a & (a-1)) == 0;
        }
    }
}

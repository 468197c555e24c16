/*
 * Fixes the converter's text form for numeric IDs. Unsigned values are written as upper-case hex
 * padded to their full width: 16 digits for ulong, 8 for uint. Signed ints stay decimal. Reading
 * back accepts an optional 0x prefix, and bad input gives zero, null or an exception depending on
 * the target type.
 */
using SolneNia.Converters;
using Xunit;

namespace SolneNia.Tests.UI
{
    public class StudioNumberConverterTests
    {
        [Fact]
        public void IdsRoundTripAsZeroPaddedHex()
        {
            // 255 is FF in hex, padded to 16 digits because a ulong is 8 bytes.
            Assert.Equal("00000000000000FF", StudioNumberConverter.Convert(255UL, typeof(ulong)));
            Assert.Equal("0000ABCD", StudioNumberConverter.Convert(0xABCDu, typeof(uint)));
            Assert.Equal("-12", StudioNumberConverter.Convert(-12, typeof(int)));
            Assert.Equal(0xABCDu, StudioNumberConverter.ConvertBack("0x0000ABCD", typeof(uint)));
            Assert.Equal(0xFFUL, StudioNumberConverter.ConvertBack("00000000000000FF", typeof(ulong)));
            Assert.Equal(0u, StudioNumberConverter.ConvertBack("0x00", typeof(uint)));
        }

        [Fact]
        public void BadTextFallsBackToZeroOrNullOrThrows()
        {
            // For a non-nullable type, text that does not parse gives that type's zero instead of
            // throwing.
            Assert.Equal(0, StudioNumberConverter.ConvertBack("twelve", typeof(int)));
            Assert.Equal(0UL, StudioNumberConverter.ConvertBack("xyz", typeof(ulong)));
            // Nullable IDs read blank text as null and parse decimal, not hex.
            Assert.Null(StudioNumberConverter.ConvertBack(" ", typeof(uint?)));
            Assert.Equal(10u, StudioNumberConverter.ConvertBack("10", typeof(uint?)));
            // A nullable uint parses decimal, so hex digits such as FF throw. A type the converter
            // does not handle, such as decimal, throws as well.
            Assert.Throws<Exception>(() => StudioNumberConverter.ConvertBack("FF", typeof(uint?)));
            Assert.Throws<Exception>(() => StudioNumberConverter.ConvertBack("1", typeof(decimal)));
        }
    }
}

/*
 * Checks FNV.Hash32, Hash24 and Hash64 against fixed values, that case does not change the hash,
 * and that passing true sets the top bit of the 32-bit result.
 */
using SolneNia.Data.Util;
using Xunit;

namespace SolneNia.Tests
{
    public class FNVTests
    {
        [Fact]
        public void HashesUtf16CodeUnitsCaseInsensitivelyAndFolds()
        {
            Assert.Equal(0x050c5d7eu, FNV.Hash32("a"));
            Assert.Equal(0xb6fa7167u, FNV.Hash32("Hello"));
            Assert.Equal(FNV.Hash32("hello"), FNV.Hash32("HELLO"));
            Assert.Equal(0xfa71d1u, FNV.Hash24("hello"));
            Assert.Equal(0x7b495389bdbdd4c7ul, FNV.Hash64("hello"));
            Assert.Equal(0x80000000u | FNV.Hash32("a"), FNV.Hash32("a", true));
        }
    }
}

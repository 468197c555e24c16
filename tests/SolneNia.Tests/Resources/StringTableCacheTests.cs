// The global string cache: filled from the string tables of a package the test writes, one table
// per group in the preferred language. (Its fallback scan of PackageSource goes through
// QueryBase, whose resource factory loads every type of the assembly, WPF's too: not on Linux.)
using System.IO;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class StringTableCacheTests
    {
        static StringTable Table(StringTableLocale locale, ulong instance, uint key, string value, uint key2 = 0, string value2 = null)
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0, ((ulong)locale << 56) | instance));
            stbl[key] = value;
            if (value2 != null)
                stbl[key2] = value2;
            return stbl;
        }

        [Fact]
        public void TakesOneLanguagePerTable()
        {
            var provider = new PackageResourceProvider(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "strings.package"),
                Table(StringTableLocale.ENG_US, 1, 1, "Hello"),
                Table(StringTableLocale.FRE_FR, 1, 1, "Bonjour", 2, "Seulement"),
                Table(StringTableLocale.GER_DE, 2, 3, "Drei"),
                Table(StringTableLocale.FRE_FR, 2, 3, "Trois")));

            var cache = new StringTableCache();
            cache.InitGlobal(provider);

            // English where the group has it, else the language most groups hold.
            Assert.Equal("Hello", cache.GetValue(1));
            Assert.Equal("Trois", cache.GetValue(3));
            Assert.Null(cache.GetValue(2));
            Assert.Null(cache.GetValue(0));
        }
    }
}

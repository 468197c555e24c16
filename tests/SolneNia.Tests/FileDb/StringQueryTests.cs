// StringQuery: the console's string lookup and search over the global string cache, filled from
// a package's string table the way the program fills it.
using System.IO;
using System.Linq;
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    // StringTableCache.Default is shared with the tests of the program's start.
    [Collection("AppModel")]
    public class StringQueryTests
    {
        [Fact]
        public void LooksAKeyUpAndFindsTextWhateverItsCase()
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0, 1)) { [1u] = "Hello World", [2u] = "Goodbye", [3u] = "WORLDLY" };
            var cache = new StringTableCache();
            cache.InitGlobal(new PackageResourceProvider(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "strings.package"), stbl)));
            StringTableCache.Default = cache;

            Assert.Equal("Goodbye", StringQuery.Lookup(2));
            Assert.Equal(new uint[] { 1, 3 }, StringQuery.Find("world").Select(x => x.Key).OrderBy(x => x));
            Assert.Empty(StringQuery.Find("moon"));
        }
    }
}

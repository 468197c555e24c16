// ResourceNameCache: the names the warehouse and the tuning comments show for resource keys,
// looked up once through the query API and kept.
using System.IO;
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    // Query.Default is shared: the tests that set it run one at a time.
    [Collection("AppModel")]
    public class ResourceNameCacheTests
    {
        [Fact]
        public void NamesAnObjectOnceAndKeepsAMissAsEmpty()
        {
            var obj = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x77)) { Name = "chair" };
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "objects.package"), obj);
            Query.Default = new Query(new CompositeResourceProvider { new PackageResourceProvider(file) });
            var names = new ResourceNameCache();

            Assert.Equal("chair", names.GetObject(0x77));
            Assert.Equal("", names.GetObject(0x78));
            Assert.Equal("", names.GetObject(0));
            // Later lookups come from the cache, not from the packages.
            Query.Default = new Query(new CompositeResourceProvider());
            Assert.Equal("chair", names.GetObject(0x77));
        }
    }
}

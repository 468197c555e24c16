/*
 * Checks how lookups combine two package providers whose keys overlap at 1:0:10. A
 * CompositeResourceProvider and a ResourceContext are each filled with both providers, in opposite
 * orders. This shows that the provider added first answers a shared key, while keys held by only
 * one provider are still found.
 */
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using Xunit;

namespace SolneNia.Tests.Packages
{
    public class ResourceProviderTests
    {
        [Fact]
        public void FindsAcrossPackagesFirstProviderWinning()
        {
            var dir = TestPackages.NewFolder();
            var a = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "a.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("from a")),
                TestPackages.Resource(1, 0, 11, TestPackages.Text("only a"))));
            var b = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "b.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("from b")),
                TestPackages.Resource(2, 5, 12, TestPackages.Text("only b"))));

            // a is added first, so its 1:0:10 wins over b's.
            var composite = new CompositeResourceProvider { a, b };
            Assert.Equal(TestPackages.Text("from a"), composite.Find(new ResourceKey(1, 0, 10)).Data<BasicResource>().Data);
            Assert.Equal(TestPackages.Text("only b"), composite.Find(2, 12).Data<BasicResource>().Data);
            // The composite lists the shared key once, giving instances 10 and 11, unlike
            // ResourceContext.FindAll below.
            Assert.Equal(new ulong[] { 10, 11 }, composite.FindAllByType(1).Select(x => x.Instance).OrderBy(x => x));
            Assert.Null(composite.Find(new ResourceKey(3, 0, 10)));

            // The order is reversed here, so b's text comes back for the shared key.
            var context = new ResourceContext { b, a };
            Assert.Equal(TestPackages.Text("from b"), context.Find(1, 0, 10).Data<BasicResource>().Data);
            Assert.Equal(TestPackages.Text("only a"), context.GetResourceData<BasicResource>(context.Find(1, 11), false).Data);
            Assert.Equal(5u, context.FindAllByGroup(5).Single().Group);
            // Here the shared key counts once per package: 10 and 11 from a plus 10 from b make 3.
            Assert.Equal(3, context.FindAll(typeId: 1).Count());
        }
    }
}

// Sky box texture data: written into a package the test writes and read back, in the layout with
// a set count and in the old one-set layout whose set starts at the version word.
using System.IO;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    public class SkyBoxTextureDataResourceTests
    {
        [Fact]
        public void SetsReadBackInBothLayouts()
        {
            var sky = new SkyBoxTextureDataResource(new ResourceKey(SkyBoxTextureDataResource.Type, 0, 1));
            sky.Sets.Add(new SkyBoxTextureSet { Version = 5 });
            sky.Sets.Add(new SkyBoxTextureSet { Version = 6 });
            var old = TestPackages.Resource(SkyBoxTextureDataResource.Type, 0, 2, new byte[] { 2, 0, 0, 0 });
            var package = new DBPFPackage(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "sky.package"), sky, old));

            var back = package.FetchResource<SkyBoxTextureDataResource>(new ResourceKey(SkyBoxTextureDataResource.Type, 0, 1));
            Assert.Equal(new uint[] { 5, 6 }, back.Sets.ConvertAll(x => x.Version));

            var one = package.FetchResource<SkyBoxTextureDataResource>(new ResourceKey(SkyBoxTextureDataResource.Type, 0, 2));
            Assert.Equal(2u, Assert.Single(one.Sets).Version);
            var written = new MemoryStream();
            one.Write(written);
            Assert.Equal(new byte[] { 2, 0, 0, 0 }, written.ToArray());
        }
    }
}

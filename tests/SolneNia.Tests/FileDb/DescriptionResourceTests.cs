// The lot, world and household description resources as the tuning comments take them from the
// game files: found by type in a package and read, then saved again unchanged. (Their index rows
// are built by ContentMetadata, whose start loads every type of the program, WPF ones too, so it
// does not run here.)
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    public class DescriptionResourceTests
    {
        [Fact]
        public void ALotDescriptionIsFoundByItsTypeAndWrittenBackUnchanged()
        {
            var dir = TestPackages.NewFolder();
            var bytes = TestPackages.Text("lot");
            var files = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "game.package"),
                new LotDescriptionResource(new ResourceKey(LotDescriptionResource.Type, 0, 0x51)) { Data = bytes },
                new WorldDescriptionResource(new ResourceKey(WorldDescriptionResource.Type, 0, 0x52)) { Data = TestPackages.Text("world") }));

            // As the tuning commenter's Add does: every resource of the type, read as its class.
            var lot = files.FindAllByType(LotDescriptionResource.Type).Select(x => x.Data<LotDescriptionResource>()).Single();
            Assert.Equal(0x51ul, lot.Key.Instance);

            var copy = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "copy.package"), lot));
            Assert.Equal(bytes, copy.Find(LotDescriptionResource.Type, 0, 0x51).Data<LotDescriptionResource>().Data);
        }
    }
}

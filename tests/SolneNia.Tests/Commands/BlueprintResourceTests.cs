// The tray resources the lot architecture export reads: a blueprint's architecture records and
// images, and the tray item's display name, written into a package and read back.
using System.IO;
using System.Linq;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using Xunit;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Tests.Commands
{
    /// <summary>
    /// Builds a blueprint resource with one item, one architecture record and one image, plus a
    /// tray item resource given a display name. It writes both into one package file and fetches
    /// each back by its key to check that the fields survive. The two resources share instance 0x51
    /// but differ in type, so the key's type alone tells them apart in the package.
    /// </summary>
    public class BlueprintResourceTests
    {
        [Fact]
        public void BlueprintRecordsAndTrayItemNameReadBack()
        {
            var blueprint = new BlueprintResource(new ResourceKey(BlueprintResource.Type, 0, 0x51));
            blueprint.BluePrintData.U2 = 3;
            blueprint.BluePrintData.Items.Add(new BlueprintItem { U1 = 1, U2 = 2 });
            var bundle = blueprint.BluePrintData.ArchitectureBundle;
            // The record is constructed with the bundle it joins and then added to that bundle's
            // Records; its key type, 0x1234, is what the read-back check looks for.
            bundle.Records.Add(new RecordBundle.Record(bundle, new ResourceKey(0x1234u, 0, 1), new byte[] { 9, 8, 7 }));
            blueprint.BluePrintData.Images.Add(new BluePrintImageData { ImageData = new byte[] { 1, 2, 3 } });
            var tray = new TrayItemResource(new ResourceKey(TrayItemResource.Type, 0, 0x51));
            tray.Metadata.name = "Corner House";
            var package = new DBPFPackage(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "tray.package"), blueprint, tray));

            var back = package.FetchResource<BlueprintResource>(blueprint.Key).BluePrintData;

            Assert.Equal(3u, back.U2);
            Assert.Equal(2ul, Assert.Single(back.Items).U2);
            Assert.Equal(0x1234u, Assert.Single(back.ArchitectureBundle.Records).Key.Type);
            Assert.Equal(new byte[] { 1, 2, 3 }, Assert.Single(back.Images).ImageData);
            // The name set through Metadata.name comes back through DisplayName.
            Assert.Equal("Corner House", package.FetchResource<TrayItemResource>(tray.Key).DisplayName);
        }
    }
}

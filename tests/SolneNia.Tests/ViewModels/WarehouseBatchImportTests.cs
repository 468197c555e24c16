using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    public class WarehouseBatchImportTests
    {
        // The warehouse's batch import adds a resource per file under the key of its name; the
        // package reads the file when it saves and keeps no copy of it afterwards.
        [Fact]
        public void AFileImportedIntoAPackageIsSavedWithTheFilesBytes()
        {
            var dir = TestPackages.NewFolder();
            var file = TestPackages.Write(Path.Combine(dir, "a.package"), TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            var import = Path.Combine(dir, "00000002!00000000!000000000000000B.BasicResource");
            var bytes = TestPackages.Text("imported", 20);
            File.WriteAllBytes(import, bytes);

            var package = new DBPFPackage(file);
            var key = new ResourceKey(2, 0, 11);
            package.Add(new BatchImportFileResource(new BasicResource(key), import));
            package.Save();

            Assert.Equal(bytes, package.FetchResource<BasicResource>(key).Data);
            Assert.Equal(bytes, new DBPFPackage(file).FetchResource<BasicResource>(key).Data);
            Assert.Equal(TestPackages.Text("alpha"), new DBPFPackage(file).FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);
        }
    }
}

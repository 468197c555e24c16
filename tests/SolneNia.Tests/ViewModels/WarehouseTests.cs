// The warehouse (WarehousePackageViewModel) on a package the test writes: its list and filter, the
// add, duplicate, delete and import commands through the window's dialogs, and the contents
// folder extracted and loaded back.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class WarehouseTests
    {
        const ulong Raw = 0x8000000000000020;

        static WarehousePackageViewModel Open(TestWindow window, out string file)
        {
            file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "w.package"),
                new StringTable(new ResourceKey(StringTable.Type, 0, 0x10)) { [1u] = "one" },
                TestPackages.Resource(0x11, 0, Raw, TestPackages.Text("raw")));
            return new WarehousePackageViewModel(window, new DBPFPackage(file));
        }

        [Fact]
        public void ResourcesAreListedFilteredAddedDuplicatedDeletedAndImported()
        {
            var window = new TestWindow();
            var warehouse = Open(window, out var file);
            var stbl = warehouse.Resources.Single(x => x.Key.Type == StringTable.Type);

            warehouse.Filter = "0x8000000000000020";
            Assert.Equal(Raw, warehouse.Filtered.Single().Key.Instance);
            warehouse.Filter = "string";
            Assert.Same(stbl, warehouse.Filtered.Single());

            warehouse.SelectedResource = stbl;
            window.Dialog = vm => { vm.Instance = 0x30; vm.SelectedType = vm.Types.Single(x => x.TypeId == StringTable.Type); };
            warehouse.AddResourcesCommand.Execute(null);
            window.Dialog = vm => vm.Instance = 0x40;
            warehouse.DuplicateResource.Execute(null);
            Assert.Equal("one", ((StringTable)warehouse.Find(new ResourceKey(StringTable.Type, 0, 0x40)).Data)[1u]);

            warehouse.SelectedResources = new[] { stbl };
            warehouse.DeleteResourcesCommand.Execute(null);
            Assert.Null(warehouse.Find(stbl.Key));

            var import = Path.Combine(TestPackages.NewFolder(), "raw.binary");
            File.WriteAllBytes(import, TestPackages.Text("imported"));
            warehouse.SelectedResource = warehouse.Find(new ResourceKey(0x11, 0, Raw));
            window.Answers.Enqueue(import);
            warehouse.ImportResourceCommand.Execute(null);
            warehouse.Package.Save();

            var saved = new DBPFPackage(file);
            Assert.Equal(new ulong[] { 0x30, 0x40, Raw }, saved.Entries.Select(x => x.Instance).OrderBy(x => x));
            Assert.Equal(TestPackages.Text("imported"), saved.FetchResource<BasicResource>(new ResourceKey(0x11, 0, Raw)).Data);
            Assert.Empty(window.Errors);
        }

        [Fact]
        public void TheExtractedContentsFolderLoadsBackIntoThePackage()
        {
            var window = new TestWindow();
            var warehouse = Open(window, out var file);
            Assert.False(Directory.Exists(warehouse.ContentFolder));
            warehouse.LoadContents().Wait();
            Assert.Single(window.Shown);

            warehouse.ExtractContents();
            warehouse.Package.Remove(warehouse.Find(new ResourceKey(StringTable.Type, 0, 0x10)).Data);
            File.WriteAllText(Path.Combine(warehouse.ContentFolder, "notes.txt"), "not a resource");
            warehouse.LoadContents().Wait();

            var saved = new DBPFPackage(file);
            Assert.Equal("one", saved.FetchResource<StringTable>(new ResourceKey(StringTable.Type, 0, 0x10))[1u]);
            Assert.Equal(TestPackages.Text("raw"), saved.FetchResource<BasicResource>(new ResourceKey(0x11, 0, Raw)).Data);
            // The file whose name is no resource key is reported.
            Assert.Contains(window.Shown, x => x.Contains("notes.txt"));
            Assert.Equal(2, warehouse.Resources.Count);
        }
    }
}

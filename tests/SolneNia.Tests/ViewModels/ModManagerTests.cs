// My mods (ModManagerViewModel) over a mods folder the test writes: the folder tree and its
// filter, a package's content found for the preview, saving a package, and a folder batch edit
// run from the folder menu.
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Batch;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.MyCC;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class ModManagerTests
    {
        static string Mods(out string hair)
        {
            var mods = TestPackages.NewFolder();
            hair = TestPackages.Write(Path.Combine(mods, "Hair", "Long", "longhair.package"),
                new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x8000000000000001)) { DisplayIndex = 1 });
            TestPackages.Write(Path.Combine(mods, "notes.package"), TestPackages.Resource(0x11, 0, 2, TestPackages.Text("n")));
            Directory.CreateDirectory(Path.Combine(mods, "__MACOSX"));
            return mods;
        }

        [Fact]
        public void TheModsFolderIsBrowsedFilteredAndAPackagesContentFound()
        {
            var window = new TestWindow();
            using var vm = new ModManagerViewModel(new CompositeResourceProvider(null, false), Mods(out _), window);

            Assert.Equal(new[] { "Hair", "notes" }, vm.Children.Select(x => x.Name).OrderBy(x => x));
            vm.Filter = "LONG";
            var hair = (ModFolderViewModel)Assert.Single(vm.Children);
            var package = (ModPackageViewModel)hair.Descendants.Single(x => x.Name == "longhair");

            vm.SelectedItem = package;
            Assert.Equal("CAS", Assert.Single(package.Content).Type);
            Assert.True(package.IsPreviewable);
            Assert.False(package.IsMerged);
            Assert.False(((ModPackageViewModel)vm.RootFolder.Packages.Single()).IsPreviewable);

            package.SavePackage.Execute(null);
            Assert.Single(window.Shown);
            Assert.Empty(window.Errors);
        }

        [Fact]
        public void AFolderBatchEditChangesThePackagesUnderTheFolder()
        {
            var window = new TestWindow();
            var mods = Mods(out var file);
            using var vm = new ModManagerViewModel(new CompositeResourceProvider(null, false), mods, window);
            var edit = vm.FolderMenu.Submenu.Single().Submenu.OfType<BatchFixMenuItemViewModel>()
                .First(x => x.Editor is SolneNia.Shared.ChangeCASDisplayIndex);
            var hair = vm.RootFolder.Folders.Single();

            window.Answers.Enqueue("7");
            edit.Command.Execute(hair);

            Assert.Equal(7f, new DBPFPackage(file).FetchResource<CASPartResource>(new ResourceKey(CASPartResource.Type, 0, 0x8000000000000001)).DisplayIndex);
        }
    }
}

// My mods (ModManagerViewModel) over a mods folder the test writes: the folder tree as the disk
// holds it, its filter, a package saved from the tree, and a batch edit of the folder menu run on
// a folder.
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Batch;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.MyCC;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class ModManagerTests
    {
        [Fact]
        public void TheModsFolderIsBrowsedFilteredAndAPackageSaved()
        {
            var window = new TestWindow();
            var mods = TestPackages.NewFolder();
            var file = TestPackages.Write(Path.Combine(mods, "Hair", "Long", "longhair.package"), TestPackages.Resource(0x11, 0, 1, TestPackages.Text("h")));
            TestPackages.Write(Path.Combine(mods, "notes.package"), TestPackages.Resource(0x11, 0, 2, TestPackages.Text("n")));
            // The __MACOSX folder exists on disk but is absent from the children checked below,
            // which are only Hair and the loose notes package.
            Directory.CreateDirectory(Path.Combine(mods, "__MACOSX"));
            using var vm = new ModManagerViewModel(new CompositeResourceProvider(null, false), mods, window);

            // Packages are listed by file name without the .package extension, and folders by
            // their own name. OrderBy keeps the check independent of listing order.
            Assert.Equal(new[] { "Hair", "notes" }, vm.Children.Select(x => x.Name).OrderBy(x => x));
            // The filter ignores case and keeps a folder when something below it matches. LONG
            // matches the Long folder and longhair, so only Hair remains at the top.
            vm.Filter = "LONG";
            var hair = (ModFolderViewModel)Assert.Single(vm.Children);
            var package = (ModPackageViewModel)hair.Descendants.Single(x => x.Name == "longhair");
            Assert.Equal(file, package.Path);

            vm.SelectedItem = package;
            package.Package.Add(TestPackages.Resource(0x11, 0, 3, TestPackages.Text("added")), DBPFCompressionType.Zlib);
            package.SavePackage.Execute(null);
            // A save reports through exactly one alert and no exception.
            Assert.Single(window.Shown);
            Assert.Empty(window.Errors);
            Assert.Equal(new ulong[] { 1, 3 }, new DBPFPackage(file).Entries.Select(x => x.Instance).OrderBy(x => x));
        }

        [Fact]
        public void AFolderBatchEditAsksItsValueAndRefusesTheModsFolderItself()
        {
            var window = new TestWindow();
            Settings.Default.SimsDocumentsPath = TestPackages.NewFolder();
            // EAModsFolder is read only after the documents path points to a new empty folder, so
            // the mods written below land inside that folder.
            var mods = AppGlobals.EAModsFolder;
            TestPackages.Write(Path.Combine(mods, "Hair", "hair.package"), TestPackages.Resource(0x11, 0, 1, TestPackages.Text("h")));
            using var vm = new ModManagerViewModel(new CompositeResourceProvider(null, false), mods, window);
            // The folder menu has one submenu, and its batch fix items include the
            // ChangeCASDisplayIndex edit taken here.
            var edit = vm.FolderMenu.Submenu.Single().Submenu.OfType<BatchFixMenuItemViewModel>().First(x => x.Editor is ChangeCASDisplayIndex);

            // Run on the mods folder itself, the edit stops with one alert and uses no answers.
            edit.Command.Execute(vm.RootFolder);
            Assert.Single(window.Shown);

            // The first answer, x, is not a number, so the prompt is asked again. The second
            // answer, 7, becomes the index, and both answers are used up.
            window.Answers.Enqueue("x");
            window.Answers.Enqueue("7");
            edit.Command.Execute(vm.RootFolder.Folders.Single());
            Assert.Empty(window.Answers);
            Assert.Equal(7f, ((ChangeCASDisplayIndex)edit.Editor).Index);
        }
    }
}

// The game file browser (CruiserViewModel) over a game folder the test writes and the program
// indexes (the file table): search by type, group and text, and the export of a found resource.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Locale;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class CruiserTests
    {
        [Fact]
        public void TheGameFilesAreSearchedAndAFoundResourceExported()
        {
            var window = new TestWindow();
            Assert.NotNull(TestApp.Game);
            TestApp.App.Settings.ShowFileInExplorer = false;

            var cruiser = new CruiserViewModel(window, TestApp.App.GlobalFiles);
            Assert.Empty(cruiser.Filtered);
            cruiser.AllTypesCommand.Execute(null);
            Assert.Equal(new ulong[] { 0x10, 0x20, TestApp.GameCASPart }, cruiser.Filtered.Select(x => x.Key.Instance).OrderBy(x => x));
            cruiser.Group = 5;
            var found = Assert.Single(cruiser.Filtered);
            cruiser.Group = null;
            cruiser.Filter = "string";
            Assert.Equal(found.Key.Instance, Assert.Single(cruiser.Filtered).Key.Instance);

            var export = Path.Combine(TestPackages.NewFolder(), "stbl.binary");
            cruiser.SelectedResource = found;
            window.Answers.Enqueue(export);
            cruiser.ExportResourceCommand.Execute(null);
            var exported = new StringTable();
            using (var stream = File.OpenRead(export))
                exported.Read(stream);
            Assert.Equal("one", exported[1u]);
        }
    }
}

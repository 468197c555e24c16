// The game files as the program joins them at start: AppModel checks the settings' game path,
// indexes the game folder, sets Query.Default over the index and the mods, and loads the game's
// strings for StringQuery.
using System.IO;
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using SolneNia.Tests.ViewModels;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    [Collection("AppModel")]
    public class AppModelGameFilesTests
    {
        // The program's own folders are kept in a folder of the test's own (TestApp); the
        // recolorables folder the program ships beside itself is made there too.
        public AppModelGameFilesTests()
        {
            TestApp.Init();
            AppGlobals.StudioRecolorablesFolder = Directory.CreateDirectory(Path.Combine(AppGlobals.StudioFolder, "Recolorables")).FullName;
            AppModel.Instance.Settings.SimsDocumentsPath = TestPackages.NewFolder();
        }

        static BuffTuningResource Buff(ulong instance, string name) =>
            new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, 0, instance))
            {
                XmlText = $"<?xml version=\"1.0\" encoding=\"utf-8\"?><I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"{name}\" s=\"{instance}\" />"
            };

        // AppModel.Init's own lookups and images need WPF, so its steps that do not are run here in
        // its order: the settings, the game path check, InitQuery's default query, DoInit's loading.
        [Fact]
        public void TheStartIndexesTheGameFolderAndQueriesIt()
        {
            var dir = TestPackages.NewFolder();
            Sims4FileTable.ConnectionString = Path.Combine(dir, "index.sqlite");
            // The install's Contents folder is taken when the setting names the folder above it.
            Sims4FileTableTests.GameFolder(Path.Combine(dir, "Contents"), Buff(123, "game_buff"),
                new StringTable(new ResourceKey(StringTable.Type, 0, 1)) { [1u] = "Hello World" });
            // The program indexes the game's simulation packages too (Init(true, ...)).
            TestPackages.Write(Path.Combine(dir, "Contents", "Data", "Simulation", "SimulationFullBuild0.package"), Buff(456, "sim_buff"));
            var app = AppModel.Instance;
            app.Settings.GamePath = dir;

            app.InitSettings();
            Assert.True(app.CheckGamePath());
            Query.Default = new Query(new CompositeResourceProvider(null, false) { app.GameFiles, app.ModFiles });
            app.DoInit();

            var handle = (FiletableResourceProvider.FiletableResourceHandle)app.GameFiles.Find(BuffTuningResource.Type, 0, 123);
            Assert.Equal(Path.Combine(dir, "Contents", "Data", "Client", "ClientFullBuild0.package"), handle.Source);
            Assert.Equal("game_buff", Query.Find<BuffTuningResource>(123).Name);
            Assert.Null(Query.Find<BuffTuningResource>(123, 5));
            Assert.Equal("sim_buff", Query.Find<BuffTuningResource>(456).Name);
            // The game's strings are loaded into the global string table the console searches.
            Assert.Equal("Hello World", StringQuery.Lookup(1));
        }

        [Fact]
        public void AFolderThatIsNoGameInstallFailsTheCheck()
        {
            var app = AppModel.Instance;
            var dir = TestPackages.NewFolder();
            app.Settings.GamePath = dir;
            Assert.False(app.CheckGamePath());
            // The setting is left as it was for the user to mend.
            Assert.Equal(dir, app.Settings.GamePath);
        }
    }
}

// The game file index as the program builds it: a game folder of the test's own found from the
// settings, its packages indexed into the SQLite file table and found by key through
// FiletableResourceProvider, and the index kept or rebuilt. (The content lists the pickers read
// are built through ContentMetadata, whose type registry loads the program's WPF types, so they
// do not run here.)
using System.IO;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    // The file table's database path, product list and AppGlobals.Settings are static: these tests
    // run one at a time, with the others that share the program's statics.
    [Collection("AppModel")]
    public class Sims4FileTableTests
    {
        // A game folder of the layout the index reads: Game/Bin/Default.ini and Data/Client.
        internal static string GameFolder(string root, params IPackedResource[] resources)
        {
            Directory.CreateDirectory(Path.Combine(root, "Game", "Bin"));
            File.WriteAllText(Path.Combine(root, "Game", "Bin", "Default.ini"), "[version]\ngameversion=1.0\n");
            TestPackages.Write(Path.Combine(root, "Data", "Client", "ClientFullBuild0.package"), resources);
            return root;
        }

        // A file table over the game folder, with its database in dir.
        static Sims4FileTable Table(string dir, string game)
        {
            var settings = new Settings { GamePath = game, SimsDocumentsPath = Path.Combine(dir, "docs") };
            AppGlobals.Settings = settings;
            Sims4FileTable.ConnectionString = Path.Combine(dir, "index.sqlite");
            return new Sims4FileTable(settings);
        }

        // Instances above long.MaxValue are stored negative in the index and must still be found.
        const ulong High = 0xF000000000000000;

        static BasicResource Res(ulong instance, string text) => TestPackages.Resource(0x1234, 0, instance, TestPackages.Text(text));

        static string Text(IResourceHandle handle) => System.Text.Encoding.ASCII.GetString(handle.Data<BasicResource>().Data).Substring(0, 4);

        [Fact]
        public void AGameFolderIsKnownByItsDefaultIni()
        {
            var dir = TestPackages.NewFolder();
            var product = new AssetPathProduct();
            Assert.False(product.GamePathIsValid(dir));
            Assert.False(TheDraneto.BasePathIsValid(null));
            // Besides Game/Bin, an install may hold its ini under Resources.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "Resources")).FullName, "Default.ini"), "");
            Assert.True(product.GamePathIsValid(dir));
            Assert.True(TheDraneto.BasePathIsValid(dir));
        }

        [Fact]
        public void IndexesTheGamePackagesAndRebuildsWhenTheGameChanges()
        {
            var dir = TestPackages.NewFolder();
            var game = GameFolder(Path.Combine(dir, "game"), Res(High | 0x99, "game"));
            var table = Table(dir, game);

            table.Init(false);
            using (var files = new FiletableResourceProvider(table))
            {
                Assert.Equal("game", Text(files.Find(0x1234, 0, High | 0x99)));
                Assert.Null(files.Find(0x1234, 0, 0x98));
                Assert.Single(files.FindAll(0x1234));
            }

            // The stored index is kept while the game's version is the same; ReInit indexes again.
            TestPackages.Write(Path.Combine(game, "Data", "Client", "ClientFullBuild1.package"), Res(0x98, "more"));
            table.Init(false);
            using (var files = new FiletableResourceProvider(table))
                Assert.Null(files.Find(0x1234, 0, 0x98));
            table.ReInit(false);
            using (var files = new FiletableResourceProvider(table))
                Assert.Equal("more", Text(files.Find(0x1234, 0, 0x98)));

            // A new game version rebuilds the index on the next Init.
            File.WriteAllText(Path.Combine(game, "Game", "Bin", "Default.ini"), "[version]\ngameversion=1.1\n");
            TestPackages.Write(Path.Combine(game, "Data", "Client", "ClientFullBuild2.package"), Res(0x97, "next"));
            table.Init(false);
            using (var files = new FiletableResourceProvider(table))
                Assert.Equal("next", Text(files.Find(0x1234, 0, 0x97)));
        }

        [Fact]
        public void PacksAndTheDeltaPackagesReplaceAndDeleteWhatTheFullBuildIndexed()
        {
            var dir = TestPackages.NewFolder();
            var game = GameFolder(Path.Combine(dir, "game"), Res(0x99, "full"), Res(High | 0x98, "gone"), Res(0x97, "base"));
            TestPackages.Write(Path.Combine(game, "Data", "Client", "ClientDeltaBuild0.package"), Res(0x99, "delt"));
            TestPackages.Write(Path.Combine(game, "Data", "Client", "ClientDeltaBuild1.package"), DBPFCompressionType.DeletedRecord, Res(High | 0x98, "gone"));
            // A pack folder counts only with its Version.ini.
            Directory.CreateDirectory(Path.Combine(game, "EP01"));
            File.WriteAllText(Path.Combine(game, "EP01", "Version.ini"), "[version]\npackversion=1\n");
            TestPackages.Write(Path.Combine(game, "EP01", "ClientFullBuild0.package"), Res(0x97, "pack"));
            TestPackages.Write(Path.Combine(game, "EP02", "ClientFullBuild0.package"), Res(0x96, "none"));

            var table = Table(dir, game);
            table.Init(false);
            using (var files = new FiletableResourceProvider(table))
            {
                Assert.Equal("delt", Text(files.Find(0x1234, 0, 0x99)));
                Assert.Null(files.Find(0x1234, 0, High | 0x98));
                Assert.Equal("pack", Text(files.Find(0x1234, 0, 0x97)));
                Assert.Null(files.Find(0x1234, 0, 0x96));
            }
        }
    }
}

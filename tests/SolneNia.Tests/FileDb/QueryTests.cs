// The query API over the game's and the mods' packages, as the program sets it up: Query.Default
// over a composite of providers; models' detail levels and materials looked up through it; the
// world and save files found from the game and documents folders.
using System.IO;
using System.Linq;
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Tuning;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    // Query.Default is shared: the tests that set it run one at a time.
    [Collection("AppModel")]
    public class QueryTests
    {
        /// <summary>
        /// The XML's n attribute carries the name that the tests read back through Name to tell
        /// which package answered.
        /// </summary>
        static BuffTuningResource Buff(uint group, ulong instance, string name) =>
            new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, group, instance))
            {
                XmlText = $"<?xml version=\"1.0\" encoding=\"utf-8\"?><I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"{name}\" s=\"{instance}\" />"
            };

        /// <summary>
        /// Wraps a resource as a private ResourceLink, the form that model LOD and material slots
        /// take.
        /// </summary>
        static ResourceLink Link(IPackedResource resource) =>
            new ResourceLink { AccessLevel = LinkAccessLevel.Private, Resource = resource };

        /// <summary>
        /// Supplies the folder roots that WorldQuery and SaveQuery search.
        /// </summary>
        class Locations : IGameFileLocationProvider
        {
            public string GamePath { get; set; }
            public string PackRoot { get; set; }
            public string SimsDocumentsPath { get; set; }
        }

        [Fact]
        public void FindsAndFindsRelatedAcrossTheGameAndModPackages()
        {
            var dir = TestPackages.NewFolder();
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0, 123)) { [1u] = "text" };
            var game = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "game.package"), Buff(0, 123, "game_buff"), stbl));
            var mods = new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "mods.package"), Buff(0x80000000, 456, "mod_buff")));
            // The game provider is listed before the mods provider.
            Query.Default = new Query(new CompositeResourceProvider { game, mods });

            // A lookup by instance alone finds the buff stored under group 0 in the game package.
            var buff = Query.Find<BuffTuningResource>(123);
            Assert.Equal("game_buff", buff.Name);
            // The key's type is given as 0, and the typed Find still returns the buff stored under
            // the mod group.
            Assert.Equal("mod_buff", Query.Find<BuffTuningResource>(new ResourceKey(0, 0x80000000, 456)).Name);
            // A given group must match.
            Assert.Null(Query.Find<BuffTuningResource>(456, 0));
            // The string table is stored under the buff's instance, 123, with another type, and
            // FindRelated returns it from the game package.
            Assert.Equal("text", Query.FindRelated<StringTable>(buff)[1u]);
        }

        [Fact]
        public void ModelLodsAndMeshMaterialsAreLookedUpThroughTheDefaultSource()
        {
            var dir = TestPackages.NewFolder();
            // Only the LOD with instance 0x42 is written to a package; 0x44 exists nowhere.
            var stored = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x42)) { Version = 0x205, Meshes = new() };
            Query.Default = new Query(new CompositeResourceProvider {
                new PackageResourceProvider(TestPackages.Write(Path.Combine(dir, "lods.package"), stored)) });
            // This LOD lives only in memory, linked straight from the model.
            var embedded = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x43)) { Meshes = new() };
            var model = new Model();
            model.Lods.Add(new ModelLODEntry { Model = Link(embedded) });
            model.Lods.Add(new ModelLODEntry { Model = Link(new ExternalResource(new ResourceKey(ModelLOD.Type, 0, 0x42))) });
            model.Lods.Add(new ModelLODEntry { Model = Link(new ExternalResource(new ResourceKey(ModelLOD.Type, 0, 0x44))) });

            // QueryLods yields one entry per Lods entry in order: the embedded LOD itself, the
            // external one found through Query.Default, and null for the missing one, so positions
            // stay aligned.
            var lods = model.QueryLods().ToArray();
            Assert.Same(embedded, lods[0]);
            Assert.Equal(0x42ul, lods[1].Key.Instance);
            Assert.Null(lods[2]);

            var matd = new MaterialDefinition { Material = new MaterialBlock() };
            var set = new MaterialSet { Entries = new() {
                new MaterialSetEntry { Material = Link(matd), VariantId = 7, StateId = 9 },
                new MaterialSetEntry { Material = Link(new ExternalResource()), VariantId = 8 } } };
            // A mesh linked straight to a definition gives one entry, with variant and state 0.
            Assert.Equal((matd, 0u, 0u), One(new ModelMesh(0x205) { Material = Link(matd) }.QueryMaterials().Single()));
            var infos = new ModelMesh(0x205) { Material = Link(set) }.QueryMaterials().Select(One).ToArray();
            // A set gives one entry per set entry with its VariantId and StateId; the unresolved
            // entry is still listed, with a null definition and state 0 because StateId was not
            // set.
            Assert.Equal(new[] { (matd, 7u, 9u), ((MaterialDefinition)null, 8u, 0u) }, infos);
            // A mesh linked directly to an unresolvable resource gives no entries at all, unlike
            // an unresolved entry in a set.
            Assert.Empty(new ModelMesh(0x205) { Material = Link(new ExternalResource()) }.QueryMaterials());
        }

        /// <summary>
        /// Turns a MaterialInfo into a tuple so Assert.Equal can compare the results by value.
        /// </summary>
        static (MaterialDefinition, uint, uint) One(ResourceQueryExt.MaterialInfo i) => (i.MaterialDefinition, i.VariantID, i.StateID);

        [Fact]
        public void WorldAndSaveFilesAreFoundUnderTheGameAndDocumentsFolders()
        {
            var dir = TestPackages.NewFolder();
            var game = Path.Combine(dir, "Game");
            var locations = new Locations { GamePath = game, PackRoot = Path.Combine(dir, "Packs"), SimsDocumentsPath = Path.Combine(dir, "Documents") };
            TestPackages.Write(Path.Combine(game, "Data", "a.world"), Buff(0, 1, "a"));
            // The pack world also holds a buff in group 5, which the group filter must leave out.
            TestPackages.Write(Path.Combine(locations.PackRoot, "EP01", "b.world"), Buff(0, 2, "b"), Buff(5, 3, "c"));
            // A .package file in the game's Data folder is not a world and must not be found.
            TestPackages.Write(Path.Combine(game, "Data", "skipped.package"), Buff(0, 4, "d"));
            // Save files are searched under the documents folder's saves folder.
            TestPackages.Write(Path.Combine(locations.SimsDocumentsPath, "saves", "Slot_1.save"), Buff(0, 5, "e"));
            WorldQuery.Init(locations);
            SaveQuery.Init(locations);

            // The results are sorted by name because the test does not rely on the order in which
            // the folders are searched.
            var worlds = WorldQuery.All<BuffTuningResource>(group: 0).Select(x => (x.Item1.Name, Path.GetFileName(x.Item2))).OrderBy(x => x.Name);
            Assert.Equal(new[] { ("a", "a.world"), ("b", "b.world") }, worlds);
            // Assert.Single shows the save query finds exactly one resource, the one in
            // Slot_1.save.
            var save = Assert.Single(SaveQuery.All<BuffTuningResource>());
            Assert.Equal(("e", "Slot_1.save"), (save.Item1.Name, Path.GetFileName(save.Item2)));
        }
    }
}

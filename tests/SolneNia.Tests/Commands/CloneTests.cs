// Tests of cloning game content into a new package: a model's detail levels, through the newer
// Core/ModelCloneUtils and the older CloneEngine, and the key renumbering both rest on
// (Core/CloneUtils). The catalog and CAS part clones are followed through the code: those
// resources hold WPF colours.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class CloneTests
    {
        static ResourceLink Link(IPackedResource resource, LinkAccessLevel level = LinkAccessLevel.Private) =>
            new ResourceLink { AccessLevel = level, Resource = resource };

        // A game package with one detail level (one mesh, a plain material) and the model naming it.
        static (IResourceProvider game, Model model) Game()
        {
            var mesh = new ModelMesh(0x205)
            {
                Material = Link(new MaterialDefinition { Material = new MaterialBlock() }),
                VertexFormat = Link(new ModelVertexFormat { Stride = 12 }),
                VertexBuffer = Link(new VertexBuffer { BufferData = new VertexBuffer.Buffer { RawData = new byte[12] } }),
                IndexBuffer = Link(new IndexBuffer { Flags = new IndexBufferFlags(1), Buffer = { 0, 0, 0 } }),
                SkinController = null,
                PrimitiveType = ModelPrimitiveType.TriangleList,
                VertexCount = 1,
                PrimitiveCount = 1,
            };
            var lod = new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x42)) { Version = 0x205, Meshes = new() { mesh } };
            var game = new PackageResourceProvider(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "game.package"), lod));
            var model = new Model();
            model.Lods.Add(new ModelLODEntry { Model = Link(new ExternalResource(new ResourceKey(ModelLOD.Type, 0, 0x42)), LinkAccessLevel.Delayed) });
            return (game, model);
        }

        [Fact]
        public void AModelsDetailLevelIsCopiedIntoTheNewPackageUnderANewInstance()
        {
            var renumbered = FNV.Hash64(0x42.ToString() + "salt");

            var (game, model) = Game();
            var result = new DBPFPackage();
            var swatchable = false;
            ModelCloneUtils.CloneModel(new CloneObjectOptions(), game, ref swatchable, model, result, "salt", "", null, new List<uint>());
            var lod = Assert.IsType<ModelLOD>(result.FetchResource<ModelLOD>(new ResourceKey(ModelLOD.Type, 0, renumbered)));
            Assert.Same(lod, model.Lods[0].Model.Resource);
            Assert.Single(lod.Meshes);
            Assert.False(swatchable);

            // The older engine does the same.
            (game, model) = Game();
            result = new DBPFPackage();
            CloneEngine.CloneModel(game, ref swatchable, model, result, "salt", "", "", new List<uint>(), true);
            Assert.Equal(new[] { renumbered }, result.Entries.Select(x => x.Instance));
        }

        [Fact]
        public void RenumberingKeepsZeroInstancesAndMarksTheGroup()
        {
            var key = new ResourceKey(1, 0, 0x42);
            Assert.Equal(new ResourceKey(1, 0x80000000, FNV.Hash64("66salt")), CloneUtils.RenumberResourceKey(key, "salt", true, false, false, null));
            Assert.Equal(new ResourceKey(1, 0x80000000, 0), CloneUtils.RenumberResourceKey(new ResourceKey(1, 0, 0), "salt", true, false, false, null));
            Assert.Equal(FNV.Hash64("66salt") & 0xFFFFFFF, CloneUtils.RenumberResourceKey(key, "salt", true, false, true, null).Instance);
            // Without the high bit change a set group bit is cleared; without renumbering the key is copied.
            Assert.Equal(new ResourceKey(1, 0, 7), CloneUtils.RenumberResourceKey(new ResourceKey(1, 0x80000000, 0x42), "salt", true, true, false, 7));
            Assert.Equal(key, CloneUtils.RenumberResourceKey(key, "salt", false, false, false, null));

            // A key the game does not hold is not cloned: the original comes back, nothing is added.
            var (game, _) = Game();
            var result = new DBPFPackage();
            Assert.Equal(key, CloneUtils.CloneResourceKey(key, game, "salt", true, result));
            Assert.Empty(result.Entries);
            var lodKey = CloneUtils.CloneResourceKey(new ResourceKey(ModelLOD.Type, 0, 0x42), game, "salt", true, result);
            Assert.Equal(lodKey, new ResourceKey(Assert.Single(result.Entries)));
        }

        // A cloned object's name: the creator's prefix, the original's root (without its set and
        // instance suffixes) and the time stamp, cut from the front to leave 8 of 80 characters free;
        // a new swatch takes the first free set number.
        [Fact]
        public void ACloneIsNamedFromTheOriginalsRootAndTheFirstFreeSet()
        {
            Assert.Equal("me_chair_T", DefinitionCloneUtils.GetNameRootFromObjectName("me_chair_123456_set2", "me", "T"));
            Assert.Equal("me_" + new string('b', 67) + "_T", DefinitionCloneUtils.GetNameRootFromObjectName(new string('a', 10) + new string('b', 69), "me", "T"));

            static ObjectDefinitionResource Objd(ulong instance, string name) =>
                new(new ResourceKey(ObjectDefinitionResource.Type, 0, instance)) { Name = name };
            var package = new DBPFPackage();
            package.Add(Objd(1, "me_chair_set1"), DBPFCompressionType.Zlib);
            package.Add(Objd(2, "me_chair_set3"), DBPFCompressionType.Zlib);
            var swatch = Objd(3, "");
            DefinitionCloneUtils.UpdateObjectSwatchNames(package, swatch, "me_chair", false);
            Assert.Equal(("me_chair_set2", "Set2-materialVariant"), (swatch.Name, swatch.MaterialVariant));
        }

        // Cloning one swatch of an object: its material set keeps the default entry and the
        // cloned variant, renamed to the new variant with its own material name; the others go.
        [Fact]
        public void AMaterialSetKeepsTheDefaultAndTheClonedVariantUnderItsNewName()
        {
            static MaterialSetEntry Entry(uint variant) => new()
            {
                VariantId = variant,
                Material = Link(new MaterialDefinition { MaterialName = 0x1234, Material = new MaterialBlock() }),
            };
            uint a = FNV.Hash32("SetA"), b = FNV.Hash32("SetB"), c = FNV.Hash32("SetC");
            var set = new MaterialSet { Entries = new() { Entry(0), Entry(a), Entry(b) } };
            var (game, _) = Game();

            MaterialCloneUtils.CloneMaterialSet(game, new DBPFPackage(), "salt", set, true, "SetA", "SetC", false, new[] { a }, true);

            Assert.Equal(new[] { 0u, c }, set.Entries.Select(x => x.VariantId));
            var names = set.Entries.Select(x => ((MaterialDefinition)x.Material.Resource).MaterialName).ToArray();
            Assert.Equal(new[] { 0x1234u, FNV.Hash32("00001234salt") }, names);
        }
    }
}

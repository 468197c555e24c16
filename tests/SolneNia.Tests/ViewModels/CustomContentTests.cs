// Custom content view models: the materials and material sets of a model, as the swatch views
// list them from the game's packages.
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.Generic;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    public class CustomContentTests
    {
        class Content : Sims4CustomContent
        {
            public Content(IResourceProvider game) : base(null, game, new DBPFPackage(), null) { }
        }

        // A model whose detail level is in no package (one from a pack the user lacks) gives no
        // materials for that level, and the listing goes on.
        [Fact]
        public void AModelsMissingDetailLevelGivesNoMaterials()
        {
            var model = new Model(new ResourceKey(Model.Type, 0, 0x42));
            var missing = new ExternalResource(new ResourceKey(ModelLOD.Type, 0, 0x43));
            model.Lods.Add(new ModelLODEntry { Model = new ResourceLink { AccessLevel = LinkAccessLevel.Delayed, Resource = missing } });
            var game = new PackageResourceProvider(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "game.package"), model));
            var content = new Content(game);

            Assert.Empty(content.MaterialsFromModel(model.Key, 0).ToList());
            Assert.Empty(content.MaterialSetsFromModel(model.Key).ToList());
        }
    }
}

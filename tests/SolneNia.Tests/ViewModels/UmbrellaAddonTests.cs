using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The umbrella add-on (its swatches hold WPF types, so it is followed through the code) saves
    /// each umbrella's trait with a SimData beside it, under the trait's instance in group
    /// 0x005FDD0C: that SimData must encode into a package and read back as the trait.
    /// </summary>
    public class UmbrellaAddonTests
    {
        [Fact]
        public void TraitSimDataEncodesIntoAPackageUnderTheTraitsName()
        {
            var trait = new UmbrellaTrait("me:RedUmbrella_Trait");
            var sim_data = new SimDataResource(new ResourceKey(SimDataResource.Type, 0x005FDD0C, trait.Instance));
            sim_data.XmlText = new XDocument(trait.SerializeSimData()).ToString();
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "umbrella.package"), sim_data);

            var back = new PackageResourceProvider(new DBPFPackage(file));
            var read = back.FindAllByType(SimDataResource.Type).Single();
            Assert.Equal(trait.Name, read.Data<SimDataResource>().Name);
        }
    }
}

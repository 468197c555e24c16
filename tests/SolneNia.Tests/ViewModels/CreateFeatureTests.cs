// The home screen's create features (MainWindowViewModel's CAS feature): a game item of the
// indexed game folder listed, cloned into a new package under a new key, and opened as the project.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class CreateFeatureTests
    {
        [Fact]
        public void ANewCASProjectIsClonedFromAGameItem()
        {
            var window = new TestWindow();
            Assert.NotNull(TestApp.Game);
            TestApp.App.Settings.CreatorName = "Tester";
            var home = new MainWindowViewModel(window);
            var item = home.CAS.BuildItemList().Single();
            var file = Path.Combine(TestPackages.NewFolder(), "new.package");
            window.Answers.Enqueue(file);

            Assert.True(home.CAS.CreateItem(new[] { item }).Result);

            var part = new DBPFPackage(file).FindAllByType(CASPartResource.Type).Single();
            Assert.NotEqual(TestApp.GameCASPart, part.Instance);
            Assert.StartsWith("Tester_yfTop_Shirt_", new DBPFPackage(file).FetchResource<CASPartResource>(part).Name);
            Assert.Equal(new[] { file }, window.Shown);
        }
    }
}

using System.Xml.Linq;
using SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The umbrella add-on saves its pack snippet under the tuning's instance and finds it again by
    /// loading the snippet back.
    /// </summary>
    public class UmbrellaTuningBaseTests
    {
        [Fact]
        public void SavedSnippetLoadsBackUnderItsOwnInstance()
        {
            var pack = new CCUmbrellaInstance("me:umbrellaPack_1");
            pack.Umbrellas.Add(new CCUmbrellaItemInstance("CHILD", 11, 22, 33));

            var doc = new XDocument(pack.Serialize());
            Assert.True(CCUmbrellaInstance.CanLoad(doc));
            Assert.Equal(pack.Instance.ToString(), doc.Root.Attribute("s").Value);

            var loaded = CCUmbrellaInstance.Load(doc.Root);
            Assert.Equal(pack.Instance, loaded.Instance);
            var item = Assert.Single(loaded.Umbrellas);
            Assert.Equal(("CHILD", 11UL, 22UL, 33UL), (item.Age, item.UmbrellaDefinition, item.UmbrellaTrait, item.UmbrellaLoot));
        }
    }
}

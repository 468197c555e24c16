// The tag editors show each category, tag and body type by its localisation key: every key the
// buy/build and CAS tag lists name must find its text in the strings resource.
using System.Reflection;
using SolneNia.Shared;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.CAS.Categorization;
using Xunit;

namespace SolneNia.Tests.UI
{
    public class TagNamesTests
    {
        /// <summary>
        /// Collects every category, and every tag within those categories, whose localized text is
        /// blank. Categories are reported by their Category value and tags by their Value, so a
        /// failing assertion lists the keys that lack text.
        /// </summary>
        static IEnumerable<string> Unnamed(IEnumerable<ITagEditorCategory> categories)
        {
            return categories.Where(c => string.IsNullOrWhiteSpace(c.LocalizedName)).Select(c => c.Category.ToString())
                .Concat(categories.SelectMany(c => c.Tags).Where(t => string.IsNullOrWhiteSpace(t.LocalizedName)).Select(t => t.Value.ToString()));
        }

        [Fact]
        public void EveryBuyBuildTagCategoryAndTagHasText()
        {
            var manager = new BuyBuildTagsManager(null, 0, null, typeof(object));
            // Every public static method of TagManagerExt is invoked with the manager as its only
            // argument, so each one must take exactly that one parameter. NotEmpty then checks
            // that together they added categories.
            foreach (var add in typeof(TagManagerExt).GetMethods(BindingFlags.Public | BindingFlags.Static))
                add.Invoke(null, new object[] { manager });

            Assert.NotEmpty(manager.Categories);
            // Wall tags come from their own manager and are checked together with the buy/build
            // categories.
            Assert.Empty(Unnamed(manager.Categories.Concat(new WallTagManager(null, null).Categories)));
        }

        [Fact]
        public void EveryCASTagCategoryTagAndBodyTypeHasText()
        {
            var manager = new CASCategorizationManagerViewModel(null);

            Assert.NotEmpty(manager.Categories);
            Assert.Empty(Unnamed(manager.Categories.Concat(manager.BodyCategories)));
            // Body types are not categories, so they are checked separately and reported by their
            // BodyType value.
            Assert.Empty(manager.BodyTypes.Where(b => string.IsNullOrWhiteSpace(b.LocalizedName)).Select(b => b.BodyType));
        }
    }
}

using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    /// <summary>
    /// A tag group of a build catalog resource's tag editor: the shared tag category row, over the
    /// build tag manager.
    /// </summary>
    public class BuildBuyCategory : TagEditorCategory
    {
        public BuildBuyCategory(BuyBuildTagsManager _manager, TagCategory category, string localization_key)
            : base(_manager, category, localization_key) { }
    }

    /// <summary>
    /// One tag in a tag group of a build catalog resource's tag editor: the shared tag row, over
    /// the build tag manager.
    /// </summary>
    public class BuildBuyTag<T> : TagViewModel
        where T : IPackedResource, IBuyBuildCatalogResource, new()
    {
        public BuildBuyTag(BuildBuyCategory category, TagValue value, string localization_key)
            : base(category, value, localization_key) { }
    }
}

/*
 * Builds a tag group for one catalog resource type, where each added tag becomes a tag item owned
 * by this group.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using System;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy.Tags {
    public class BuildBuyCategory<T> : BuildBuyCategory
        where T : IPackedResource, IBuyBuildCatalogResource, new() {
        public BuildBuyCategory(BuyBuildTagsManager<T> _manager, TagCategory category, String localization_key)
            : base(_manager, category, localization_key) { }

        public void Add(TagValue tag, String text_key = null) {
            // With no text key given, the part after the last underscore of the tag's string form
            // is used. A tag printing as Color_Red gives "Red".
            if (text_key == null) {
                text_key = tag.ToString().Split('_').LastOrDefault();
            }
            Tags.Add(new BuildBuyTag<T>(this, tag, text_key));
        }
    }
}

/*
 * Sets up the tag groups shown for wall resources: colors, wall pattern types and gameplay
 * effects. Each group is built and filled, then appended to Categories, and that append order is
 * the order of the list. Every tag is given an explicit localization key, so the fallback that
 * derives text from the tag's name is never used here.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.ViewModels.BuildBuy {
    public class WallTagManager : BuyBuildTagsManager<WallResource> {
        public WallTagManager(IWindow window, Data.IO.Package.IDBPFPackage localPackage) : base(window, localPackage) {
            // Twelve color tags, from red to dark brown. Each one's text key is listed beside it.
            BuildBuyCategory<WallResource> colors = new(this, TagCategory.Color, "tag_bb_colors");
            colors.Add(TagValue.Color_Red, "tag_red");
            colors.Add(TagValue.Color_Pink, "tag_pink");
            colors.Add(TagValue.Color_Orange, "tag_orange");
            colors.Add(TagValue.Color_Yellow, "tag_yellow");
            colors.Add(TagValue.Color_Green, "tag_green");
            colors.Add(TagValue.Color_Blue, "tag_blue");
            colors.Add(TagValue.Color_Purple, "tag_purple");
            colors.Add(TagValue.Color_White, "tag_white");
            colors.Add(TagValue.Color_Gray, "tag_gray");
            colors.Add(TagValue.Color_Black, "tag_black");
            colors.Add(TagValue.Color_BrownLight, "tag_light_brown");
            colors.Add(TagValue.Color_DarkBrown, "tag_dark_brown");
            Categories.Add(colors);

            // Eight wall pattern kinds, from masonry to wallpaper. The group is stored under the
            // WallPattern category.
            BuildBuyCategory<WallResource> categories = new(this, TagCategory.WallPattern, "tag_wall_patterns");
            categories.Add(TagValue.WallPattern_Masonry, "tag_masonry");
            categories.Add(TagValue.WallPattern_Misc, "tag_misc");
            categories.Add(TagValue.WallPattern_Paint, "tag_paint");
            categories.Add(TagValue.WallPattern_Paneling, "tag_paneling");
            categories.Add(TagValue.WallPattern_RockAndStone, "tag_rock_stone");
            categories.Add(TagValue.WallPattern_Siding, "tag_siding");
            categories.Add(TagValue.WallPattern_Tile, "tag_tile");
            categories.Add(TagValue.WallPattern_Wallpaper, "tag_wallpaper");
            Categories.Add(categories);

            // Ten gameplay effect tags for bills, environment score and eco footprint, each in
            // plus and minus steps of one and two. The group is filed under the same WallPattern
            // category as the pattern group above, but it has its own heading key. Each effect's
            // text key mirrors its effect name.
            BuildBuyCategory<WallResource> gameplay_effects = new(this, TagCategory.WallPattern, "bb_tag_gameplay_effects");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            gameplay_effects.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            Categories.Add(gameplay_effects);
        }
    }
}

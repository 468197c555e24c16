/*
 * Backs an editor panel that sorts one CAS part swatch into age, gender, part flags, body type and
 * tag categories, and can push some of those settings to the other swatches in the loaded package
 * that share its PrototypeId. The constructor builds a fixed catalogue in three parts: general tag
 * categories that show for every body type, body categories that show only while their body-type
 * set holds the swatch's current body type, and a list of body-type choices sorted by localized
 * name. Setting SelectedSwatch swaps the edited resource and raises change notifications for every
 * property derived from it. The flag, age and gender properties then read and write straight
 * through to that resource's objects. Some flag and age edits first call the Ensure methods, which
 * may raise the version of same-prototype parts after a confirmation prompt, and which block the
 * edit when the prompt is declined.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;

namespace SolneNia.ViewModels.CAS.Categorization
{
    /// <summary>
    /// Implements ITagManager so the shared tag editor can get the swatch, the resource type id and
    /// the general category list from here. Nearly every setter returns early when the value is
    /// unchanged; otherwise it marks IsChanged and raises PropertyChanged for itself and for each
    /// property computed from it.
    /// </summary>
    public class CASCategorizationManagerViewModel : ViewModelBase, IDisposable, ITagManager
    {
        #region Fields
        /// <summary>
        /// The swatch being edited, null until SelectedSwatch is set. The flag, age, gender and
        /// body-type properties all read through it, so those members expect a swatch to be
        /// selected. The three ApplyAll commands read it each time they run, not when they are
        /// built, so they always act on the swatch selected at that moment.
        /// </summary>
        private CASPartResource cas_part;
        /// <summary>
        /// General tag categories, shown whatever the body type, in the order they are added in the
        /// constructor. The misc TagEditorOtherCategory is added last. ITagManager.Categories hands
        /// out this collection itself.
        /// </summary>
        private ObservableCollection<ITagEditorCategory> categories;
        /// <summary>
        /// Categories tied to a set of body types. AvailableCategories and BodyCategory choose from
        /// it by the swatch's current body type, and BodyCategory returns the first match, so the
        /// order of this collection changes what BodyCategory yields.
        /// </summary>
        private ObservableCollection<CASBodyCategory> body_categories;
        /// <summary>
        /// Body-type choices for the selector, sorted once by localized name in the constructor.
        /// The SelectedBodyType getter finds its entry here by BodyType.
        /// </summary>
        private ObservableCollection<CASBodyTypeViewModel> body_types;
        #endregion
        #region Properties
        /// <summary>
        /// Null while no swatch is selected. The age properties read through this object, which is
        /// why replacing it re-raises each of them.
        /// </summary>
        public AgeGenderFlags AgeGender
        {
            get { return (cas_part != null) ? cas_part.AgeGender : null; }
            // The static Equals returns early for the same object or one whose Equals reports a
            // match, so assigning it again produces no notification and no IsChanged mark.
            set { if (Equals(AgeGender, value)) return; cas_part.AgeGender = value; IsChanged = true; OnPropertyChanged(nameof(Toddler)); OnPropertyChanged(nameof(Child)); OnPropertyChanged(nameof(Infant)); OnPropertyChanged(nameof(Teen)); OnPropertyChanged(nameof(YoungAdult)); OnPropertyChanged(nameof(Adult)); OnPropertyChanged(nameof(Elder)); OnPropertyChanged(nameof(AgeGender)); }
        }

        /// <summary>
        /// Null while no swatch is selected. AllowForRandom and RestrictOppositeGender read from
        /// this object, so the setter re-raises both when a new flags object is assigned.
        /// </summary>
        public CASPartFlags PartFlags
        {
            get { return (cas_part != null) ? cas_part.PartFlags : null; }
            set { if (Equals(PartFlags, value)) return; cas_part.PartFlags = value; IsChanged = true; OnPropertyChanged(nameof(AllowForRandom)); OnPropertyChanged(nameof(RestrictOppositeGender)); OnPropertyChanged(nameof(PartFlags)); }
        }

        /// <summary>
        /// Null while no swatch is selected. RestrictOppositeFrame reads from this object, so the
        /// setter re-raises it when a new object is assigned.
        /// </summary>
        public CASPartFlags2 PartFlags2
        {
            get { return (cas_part != null) ? cas_part.PartFlags2 : null; }
            set { if (Equals(PartFlags2, value)) return; cas_part.PartFlags2 = value; IsChanged = true; OnPropertyChanged(nameof(RestrictOppositeFrame)); OnPropertyChanged(nameof(PartFlags2)); }
        }

        /// <summary>
        /// Copies the selected swatch's PartFlags and PartFlags2 to the other swatches of its
        /// prototype. Built once in the constructor; the setter is private so bindings can only
        /// read it.
        /// </summary>
        public ICommand ApplyAllPartFlags
        {
            get { return ppa; }
            // This setter sets IsChanged whenever the stored command changes, and the same holds
            // for the other two command setters. Because the constructor assigns all three from
            // null, a new instance has already set IsChanged to true before any edit.
            private set { if (Equals(ppa, value)) return; ppa = value; IsChanged = true; OnPropertyChanged(nameof(ApplyAllPartFlags)); }
        }

        /// <summary>
        /// Copies the selected swatch's AgeGender to the other swatches of its prototype, after a
        /// toddler version check and a confirmation prompt.
        /// </summary>
        public ICommand ApplyAllAgeGender
        {
            get { return ppb; }
            private set { if (Equals(ppb, value)) return; ppb = value; IsChanged = true; OnPropertyChanged(nameof(ApplyAllAgeGender)); }
        }

        /// <summary>
        /// Writes the selected swatch's body type to every swatch of its prototype, after a
        /// confirmation prompt.
        /// </summary>
        public ICommand ApplyAllBodyType
        {
            get { return ppc; }
            private set { if (Equals(ppc, value)) return; ppc = value; IsChanged = true; OnPropertyChanged(nameof(ApplyAllBodyType)); }
        }

        /// <summary>
        /// A lazy query, so each enumeration finds the CAS part entries in LocalPackage again and
        /// fetches every entry anew. Only results that implement ISwatchResource are kept. It needs
        /// LocalPackage to be set before it is enumerated, and the LocalPackage setter raises
        /// Swatches so bound lists enumerate it again.
        /// </summary>
        public IEnumerable<ISwatchResource> Swatches => LocalPackage.FindAllByType(CASPartResource.Type).Select(x => LocalPackage.FetchResource(typeof(CASPartResource), x, false)).OfType<ISwatchResource>();

        /// <summary>
        /// Stores the window straight into its field rather than through the Window setter, then
        /// builds the three commands and the whole tag catalogue. The order in which general
        /// categories are added here is the order AvailableCategories lists them in.
        /// </summary>
        public CASCategorizationManagerViewModel(IWindow window)
        {
            this.window = window;

            this.categories = new ObservableCollection<ITagEditorCategory>();

            #region Commands
            ApplyAllPartFlags = new GenericUserCommand(z =>
            {
                // Walks every CAS part entry except the one whose instance matches the selected
                // swatch. Entries of other prototypes are only ruled out inside the loop, after
                // each one has been fetched.
                foreach (var r in _localPackage.FindAllByType(CASPartResource.Type).Where(x => x.Instance != cas_part.Key.Instance))
                {
                    // When either restrict flag is set on the selected swatch, the version check
                    // runs again on each pass of the loop. If the user declines, the command
                    // returns at once: swatches already reached keep their new flags, later ones
                    // keep their old flags, and no completion alert shows.
                    if (cas_part.PartFlags.RestrictOppositeGender || cas_part.PartFlags2.RestrictOppositeFrame)
                        if (!EnsureGenderPatchCASPart())
                            return;

                    var swatch = _localPackage.FetchResource<CASPartResource>(r);
                    // Only swatches whose PrototypeId matches the selected one change. For
                    // example, with A and B on prototype 1, C on prototype 2 and A selected, only
                    // B receives the flags.
                    if (swatch.PrototypeId == cas_part.PrototypeId)
                    {
                        // Each matching swatch is given the result of Copy rather than the
                        // selected swatch's own flags objects.
                        swatch.PartFlags = cas_part.PartFlags.Copy();
                        swatch.PartFlags2 = cas_part.PartFlags2.Copy();
                    }
                }
                // Shown once the loop ends, including when no other swatch shared the prototype.
                this.window.Alert(Strings.editor_cas_part_flag_applied_all, null, PopupType.Alert_ApplyAllSwatchesDone);
            });
            ApplyAllAgeGender = new GenericUserCommand(z =>
            {
                // A toddler-enabled selection first requires every same-prototype part to pass the
                // toddler version check. Declining that prompt ends the command before the
                // apply-all confirmation is even shown.
                if (cas_part.AgeGender.Toddler)
                    if (!EnsureToddlerPatchCASPart())
                        return;

                // A second prompt, asked before any swatch is touched. Cancelling leaves every
                // swatch as it was.
                if (!this.window.Confirm(Strings.editor_cas_apply_all_confirm, Strings.main_confirm, PopupType.Confirm_ApplyAllSwatches))
                    return;

                // Same filtering as the part-flags command: the selected instance is skipped and
                // other prototypes are ruled out after fetching.
                foreach (var r in _localPackage.FindAllByType(CASPartResource.Type).Where(x => x.Instance != cas_part.Key.Instance))
                {
                    var swatch = _localPackage.FetchResource<CASPartResource>(r);
                    if (swatch.PrototypeId == cas_part.PrototypeId) {
                        // Replaces the whole age-and-gender object on each matching swatch, so
                        // both the ages and the Male and Female choices are carried over together.
                        swatch.AgeGender = cas_part.AgeGender.Copy();
                    }
                }
                this.window.Alert(Strings.editor_cas_age_gender_applied_all, null, PopupType.Alert_ApplyAllSwatchesDone);
            });
            ApplyAllBodyType = new GenericUserCommand(z =>
            {
                // Unlike the age command there is no version check here; the confirmation prompt
                // is the only gate.
                var msg = Strings.editor_cas_apply_all_confirm;

                if (!this.window.Confirm(msg, Strings.main_confirm, PopupType.Confirm_ApplyAllSwatches))
                    return;

                // Unlike the other two commands, this loop does not skip the selected swatch,
                // which simply has its own body type written back.
                foreach (var r in _localPackage.FindAllByType(CASPartResource.Type))
                {
                    var swatch = _localPackage.FetchResource<CASPartResource>(r);
                    if (swatch.PrototypeId == cas_part.PrototypeId)
                    {
                        // Both BodyType and AdditionalTextureSpace receive the body type, the same
                        // pair the BodyType property setter writes on the selected swatch. Tags
                        // already set on the other swatches are left as they are.
                        swatch.BodyType = cas_part.BodyType;
                        swatch.AdditionalTextureSpace = cas_part.BodyType;
                    }
                }
                this.window.Alert(Strings.editor_cas_cat_applyAll_oncifmration, null, PopupType.Alert_ApplyAllSwatchesDone);
            });
            #endregion
            #region Color
            // Colour tags apply to every body type except Hair. Hair colour is handled by the
            // separate hair-colour categories below.
            var excludeColorBody = new[] { BodyType.Hair };
            // Enum.GetValues lists every BodyType member, so any member is included unless it
            // appears in excludeColorBody. The category goes into body_categories below, not
            // categories, so it is offered only while the swatch's body type is in that set.
            var c_color = new CASBodyCategory(this, Enum.GetValues(typeof(BodyType)).OfType<BodyType>().Where(x => !excludeColorBody.Contains(x)).ToArray(), TagCategory.Color, "tag_bb_colors");

            // Each tag is given its owning category, the tag value and a string key for its label.
            // Entries below written as nameof(Strings.x) pass the same kind of key, but checked
            // against the Strings member at compile time.
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Red, "tag_red"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Blue, "tag_blue"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Green, "tag_green"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Orange, "tag_orange"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Yellow, "tag_yellow"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Purple, "tag_purple"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_White, "tag_white"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Pink, "tag_pink"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Gray, "tag_gray"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Black, "tag_black"));
            c_color.Tags.Add(new TagViewModel(c_color, TagValue.Color_Brown, "tag_brown"));
            #endregion
            #region Age
            {
                // General category. It is added to categories, so it is offered for every body
                // type.
                var category = new TagEditorCategory(this, TagCategory.AgeAppropriate, "cas_tag_age_appropriate");

                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Adult, "cas_tag_adult"));
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Child, "cas_tag_child"));
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Elder, "cas_tag_elder"));
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Teen, "cas_tag_teen"));
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_YoungAdult, "cas_tag_young_adult"));
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Toddler, "cas_tag_toddler"));
                // Infant sits in the same age-appropriate tag category as the other ages.
                category.Tags.Add(new TagViewModel(category, TagValue.AgeAppropriate_Infant, "cas_tag_infant"));

                // Adding each general category right after filling it fixes its place in
                // AvailableCategories. Age comes first.
                categories.Add(category);
            }
            #endregion
            #region Gender
            {
                // General category with two tags, added second.
                var category = new TagEditorCategory(this, TagCategory.GenderAppropriate, "cas_tag_fashion_choice");

                category.Tags.Add(new TagViewModel(category, TagValue.GenderAppropriate_Female, "cas_tag_fashion_choice_feminine"));
                category.Tags.Add(new TagViewModel(category, TagValue.GenderAppropriate_Male, "cas_tag_fashion_choice_masculine"));

                categories.Add(category);
            }
            #endregion
            #region Occult
            {
                // General category, added third. Its label uses an editor_ key rather than a
                // cas_tag_ one.
                var category = new TagEditorCategory(this, TagCategory.Occult, "editor_cas_occult");

                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Human, "cas_tag_human"));
                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Alien, "cas_tag_alien"));
                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Mermaid, "cas_tag_mermaid"));
                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Vampire, "cas_tag_vampire"));
                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Witch, "cas_tag_spellcaster"));
                category.Tags.Add(new TagViewModel(category, TagValue.Occult_Werewolf, "cas_tag_werewolf"));

                categories.Add(category);
            }
            #endregion
            #region OutfitCategory
            {
                // General category for outfit kinds, added fourth.
                var category = new TagEditorCategory(this, TagCategory.OutfitCategory, "editor_cas_outfit");

                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Athletic, "cas_tag_athletic"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Bathing, "cas_tag_bathing"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Career, "cas_tag_career"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Everyday, "cas_tag_everyday"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Formal, "cas_tag_formal"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Party, "cas_tag_party"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_RetailUniforms, "cas_tag_retail"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Situation, "cas_tag_situation"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Sleep, "cas_tag_sleep"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Swimwear, "cas_tag_swimwear"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Witch, "cas_tag_witch"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_Batuu, "cas_tag_batuu"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_HotWeather, "cas_tag_hot_weather"));
                category.Tags.Add(new TagViewModel(category, TagValue.OutfitCategory_ColdWeather, "cas_tag_cold_weather"));

                // Placed after Occult and before ColorPalette in the general list.
                categories.Add(category);
            }
            #endregion
            #region ColorPalette
            {
                // General category, added fifth.
                var category = new TagEditorCategory(this, TagCategory.ColorPalette, "editor_cas_color_palette");

                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_EarthTones, "cas_tag_palette_earthtones"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_GothRockPunk, "cas_tag_palette_goth_rock_punk"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_GrayscaleDark, "cas_tag_palette_grayscale_dark"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_GrayscaleLight, "cas_tag_palette_grayscale_light"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_Jewel, "cas_tag_palette_jewel"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_Spring, "cas_tag_palette_spring"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_Summer, "cas_tag_palette_summer"));
                category.Tags.Add(new TagViewModel(category, TagValue.ColorPalette_Winter, "cas_tag_palette_winter"));

                categories.Add(category);
            }
            #endregion
            #region Fabric
            {
                // General category, added sixth.
                var category = new TagEditorCategory(this, TagCategory.Fabric, "editor_cas_fabric");

                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Cotton, "cas_tag_cotton"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Denim, "cas_tag_denim"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Leather, "cas_tag_leather"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Metal, "cas_tag_metal"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Silk, "cas_tag_silk"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Silver, "cas_tag_silver"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Synthetic, "cas_tag_synthetic"));
                category.Tags.Add(new TagViewModel(category, TagValue.Fabric_Wool, "cas_tag_wool"));

                categories.Add(category);
            }
            #endregion
            #region Archetype
            {
                // The last of the fixed general categories. The style and vampire-theme lists
                // built below are appended after it, and the misc category is appended last of
                // all.
                var category = new TagEditorCategory(this, TagCategory.Archetype, "cas_tag_archetype");

                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_African, "cas_tag_archetype_african"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_Asian, "cas_tag_archetype_asian"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_Caucasian, "cas_tag_archetype_caucasian"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_Island, "cas_tag_archetype_island"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_Latin, "cas_tag_archetype_latin"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_MiddleEastern, "cas_tag_archetype_middle_eastern"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_NorthAmerican, "cas_tag_archetype_north_american"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_NativeAmerican, "cas_tag_archetype_native_american"));
                category.Tags.Add(new TagViewModel(category, TagValue.Archetype_SouthAsian, "cas_tag_archetype_south_asian"));

                categories.Add(category);
            }
            #endregion
            #region Clothing Body
            {
                // From here each CASBodyCategory is bound to one body type or to an array of them.
                // It is offered only while the swatch's body type is in that set. Three of these
                // share one label key for their title while using different tag categories.
                var c_fullbody = new CASBodyCategory(this, BodyType.FullBody, TagCategory.FullBody, "editor_cas_sub_part_type");
                var c_top = new CASBodyCategory(this, BodyType.UpperBody, TagCategory.Top, "editor_cas_sub_part_type");
                var c_bottom = new CASBodyCategory(this, BodyType.LowerBody, TagCategory.Bottom, "editor_cas_sub_part_type");
                var c_hat = new CASBodyCategory(this, BodyType.Hat, TagCategory.Hat, "cas_tag_hat_type");
                var c_eye = new CASBodyCategory(this, BodyType.Eyecolor, TagCategory.EyeColor, "cas_tag_eye_color");
                var c_hair = new CASBodyCategory(this, BodyType.Hair, TagCategory.Hair, "cas_tag_hair_type");
                // The two hair-colour categories share TagCategory.HairColor but cover disjoint
                // body types, so at most one of them is offered for a given swatch. This one
                // covers Hair, Eyebrows and FacialHair; the next covers mane, feathers, tail and
                // forelock.
                var c_haircolor = new CASBodyCategory(this, new[] { BodyType.Hair, BodyType.Eyebrows, BodyType.FacialHair }, TagCategory.HairColor, "cas_tag_hair_color");
                var c_haircolor_nonhair = new CASBodyCategory(this, new[] { BodyType.HairMane, BodyType.HairFeathers, BodyType.HairTail, BodyType.HairForelock }, TagCategory.HairColor, "cas_tag_hair_color");
                // Covers the same four body types as the non-hair colour list, so the breed list
                // and that colour list always appear together.
                var c_breed = new CASBodyCategory(this, new[] { BodyType.HairMane, BodyType.HairFeathers, BodyType.HairTail, BodyType.HairForelock }, TagCategory.Breed, "cas_tag_breed");
                var c_hairtexture = new CASBodyCategory(this, BodyType.Hair, TagCategory.HairTexture, "cas_tag_hair_texture");
                // Spans Hair and FacialHair, so hair-length tags are offered for both.
                var c_hairlength = new CASBodyCategory(this, new[] { BodyType.Hair, BodyType.FacialHair }, TagCategory.HairLength, "cas_tag_hair_length");
                var c_shoe = new CASBodyCategory(this, BodyType.Shoes, TagCategory.Shoes, "cas_tag_shoe_type");
                var c_facialhair = new CASBodyCategory(this, new[] { BodyType.FacialHair }, TagCategory.GrowthType, "cas_tag_hair_growth_type");
                // Spans facial hair and the four body-hair types, so growth-level tags appear for
                // body hair even though the growth-type list next to it is limited to facial hair.
                var c_facialhairlevel = new CASBodyCategory(this, new[] { BodyType.FacialHair, BodyType.BodyHairArm, BodyType.BodyHairLeg, BodyType.BodyHairTorsoBack, BodyType.BodyHairTorsoFront }, TagCategory.GrowthLevel, "cas_tag_hair_growth_level");

                // The first three facial-hair labels use nameof keys, and the last two use literal
                // strings.
                c_facialhair.Tags.Add(new TagViewModel(c_facialhair, TagValue.GrowthType_FacialHair_Beard, nameof(Strings.cas_tag_beard)));
                c_facialhair.Tags.Add(new TagViewModel(c_facialhair, TagValue.GrowthType_FacialHair_Goatee, nameof(Strings.cas_tag_goatee)));
                c_facialhair.Tags.Add(new TagViewModel(c_facialhair, TagValue.GrowthType_FacialHair_Mustache, nameof(Strings.cas_tag_mustache)));
                c_facialhair.Tags.Add(new TagViewModel(c_facialhair, TagValue.GrowthType_FacialHair_SoulPatch, "cas_tag_facial_hair_soulpatch"));
                c_facialhair.Tags.Add(new TagViewModel(c_facialhair, TagValue.GrowthType_FacialHair_ChinStrap, "cas_tag_facial_hair_chinstrap"));
                c_facialhairlevel.Tags.Add(new TagViewModel(c_facialhairlevel, TagValue.GrowthLevel_Hair_0, "cas_tag_hair_growth_level_0"));
                c_facialhairlevel.Tags.Add(new TagViewModel(c_facialhairlevel, TagValue.GrowthLevel_Hair_1, "cas_tag_hair_growth_level_1"));
                c_facialhairlevel.Tags.Add(new TagViewModel(c_facialhairlevel, TagValue.GrowthLevel_Hair_2, "cas_tag_hair_growth_level_2"));
                c_facialhairlevel.Tags.Add(new TagViewModel(c_facialhairlevel, TagValue.GrowthLevel_Hair_3, "cas_tag_hair_growth_level_3"));

                // A general TagEditorCategory rather than a body category, so styles show for
                // every body type. It is added to categories only near the end of this block.
                var styles = new TagEditorCategory(this, TagCategory.Style, nameof(Strings.cas_tag_style));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_ArtsQuarter, nameof(Strings.tag_style_arts_quarter)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Bohemian, nameof(Strings.tag_style_bohemian)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Business, nameof(Strings.tag_style_business)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_CAS_BHM, nameof(Strings.tag_style_bhm)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_CAS_Branded_Anniversary21, nameof(Strings.tag_style_anniversary21)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_CAS_Branded_MAC, nameof(Strings.tag_style_mac)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_CAS_Depop, nameof(Strings.tag_style_depop)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_CAS_DesignedBy, nameof(Strings.tag_style_designedby)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Classics, nameof(Strings.tag_style_classics)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Country, nameof(Strings.tag_style_country)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_FashionDistrict, nameof(Strings.tag_style_fashion_district)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Festival_Dark, nameof(Strings.tag_style_festival_dark)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Festival_Food, nameof(Strings.tag_style_festival_food)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Festival_Light, nameof(Strings.tag_style_festival_light)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Festival_Nerd, nameof(Strings.tag_style_festival_nerd)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Festival_Romance, nameof(Strings.tag_style_festival_romance)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_FormalModern, nameof(Strings.tag_style_formal_modern)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_FormalTrendy, nameof(Strings.tag_style_formal_trendy)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenCitySleek, nameof(Strings.tag_style_gen_city_sleek)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenContemporaryBasic, nameof(Strings.tag_style_gen_contemporary_basic)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenContemporaryDesigner, nameof(Strings.tag_style_gen_contemporary_designer)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenOutdoorExplorer, nameof(Strings.tag_style_gen_outdoor_explorer)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenPartyTrendy, nameof(Strings.tag_style_gen_party_trendy)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenPolished, nameof(Strings.tag_style_gen_polished)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenPreppy, nameof(Strings.tag_style_gen_preppy)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenRomantic, nameof(Strings.tag_style_gen_romantic)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GenSummer, nameof(Strings.tag_style_gen_summer)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Glamping, nameof(Strings.tag_style_glamping)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_GothRockPunk, nameof(Strings.tag_style_goth_rock_punk)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Hipster, nameof(Strings.tag_style_hipster)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Islander, nameof(Strings.tag_style_islander)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_JapaneseContemporary, nameof(Strings.tag_style_japanese_contemporary)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Jungle, nameof(Strings.tag_style_jungle)));
                // The professor values come from the Uniform_ group of TagValue but are listed
                // under the style heading together with the Style_ values.
                styles.Tags.Add(new TagViewModel(styles, TagValue.Uniform_ProfessorNPC_Good, nameof(Strings.tag_style_professor_good)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Uniform_ProfessorNPC_Grumpy, nameof(Strings.tag_style_professor_grumpy)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Uniform_ProfessorNPC_Hip, nameof(Strings.tag_style_professor_hip)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Uniform_ProfessorNPC_Smart, nameof(Strings.tag_style_professor_smart)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Seasonal_Fall, nameof(Strings.tag_style_seasonal_fall)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Seasonal_Spring, nameof(Strings.tag_style_seasonal_spring)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Seasonal_Summer, nameof(Strings.tag_style_seasonal_summer)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Seasonal_Winter, nameof(Strings.tag_style_seasonal_winter)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_SpiceMarket, nameof(Strings.tag_style_spice_market)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Street, nameof(Strings.tag_style_street)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_NativeAmerican, nameof(Strings.tag_style_native_american)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_SEA, nameof(Strings.tag_style_sea)));
                styles.Tags.Add(new TagViewModel(styles, TagValue.Style_Kenny, nameof(Strings.tag_style_kenny)));

                // Uses the same TagCategory.Style as the style list but a separate title, so it
                // shows as its own general category right after the styles.
                var vamptheme = new TagEditorCategory(this, TagCategory.Style, nameof(Strings.tag_style_vampire));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireArchetype_Dracula, nameof(Strings.tag_style_vampire_archetype_dracula)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireArchetype_Modern, nameof(Strings.tag_style_vampire_archetype_modern)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireArchetype_Nosferatu, nameof(Strings.tag_style_vampire_archetype_nosferatu)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireArchetype_Punk, nameof(Strings.tag_style_vampire_archetype_punk)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireArchetype_Victorian, nameof(Strings.tag_style_vampire_archetype_victorian)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireWalkby_Modern, nameof(Strings.tag_style_vampire_walkby_modern)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireWalkby_Nosferatu, nameof(Strings.tag_style_vampire_walkby_nosferatu)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireWalkby_Punk, nameof(Strings.tag_style_vampire_walkby_punk)));
                vamptheme.Tags.Add(new TagViewModel(styles, TagValue.Style_VampireWalkby_Victorian, nameof(Strings.tag_style_vampire_walkby_victorian)));

                // Bound only to SkinDetailHoofColor, so these tags appear only for swatches of
                // that body type.
                var c_hoofcolor = new CASBodyCategory(this, BodyType.SkinDetailHoofColor, TagCategory.HoofColor, "cas_tag_hoof_color");
                c_hoofcolor.Tags.Add(new TagViewModel(c_hoofcolor, TagValue.HoofColor_Dark, "cas_tag_hoof_color_dark"));
                c_hoofcolor.Tags.Add(new TagViewModel(c_hoofcolor, TagValue.HoofColor_DarkMix, "cas_tag_hoof_color_dark_mix"));
                c_hoofcolor.Tags.Add(new TagViewModel(c_hoofcolor, TagValue.HoofColor_Light, "cas_tag_hoof_color_light"));
                c_hoofcolor.Tags.Add(new TagViewModel(c_hoofcolor, TagValue.HoofColor_LightMix, "cas_tag_hoof_color_light_mix"));
                c_hoofcolor.Tags.Add(new TagViewModel(c_hoofcolor, TagValue.HoofColor_Mix, "cas_tag_hoof_color_mix"));

                // Bound only to Horn, so horn colours appear only for horn swatches.
                var c_horncolor = new CASBodyCategory(this, BodyType.Horn, TagCategory.HornColor, "cas_tag_horn_color");
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Black, "cas_tag_horn_color_black"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_BlackGold, "cas_tag_horn_color_black_gold"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_BlackSilver, "cas_tag_horn_color_black_silver"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Gold, "cas_tag_horn_color_gold"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_HotPink, "cas_tag_horn_color_hot_pink"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Pastel, "cas_tag_horn_color_pastel"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Pink, "cas_tag_horn_color_pink"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Rainbow, "cas_tag_horn_color_rainbow"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_Silver, "cas_tag_horn_color_silver"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_White, "cas_tag_horn_color_white"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_WhiteGold, "cas_tag_horn_color_white_gold"));
                c_horncolor.Tags.Add(new TagViewModel(c_horncolor, TagValue.HornColor_WhiteSilver, "cas_tag_horn_color_white_silver"));

                // BodyCategory returns the first entry whose set holds the body type. With c_color
                // first, it wins for every body type except Hair; for Hair the first match is
                // c_hairlength. Most tags are added after this line, which works because the
                // collection holds the same category objects.
                body_categories = new ObservableCollection<CASBodyCategory>
                {
                    c_color, c_fullbody, c_top, c_bottom, c_hairlength, c_hair, c_haircolor, c_haircolor_nonhair, c_hoofcolor, c_horncolor, c_hairtexture, c_facialhair, c_facialhairlevel, c_hat, c_eye, c_shoe, c_breed,
                };

                // Offered only for FullBody swatches, alongside the colour tags.
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Apron, "cas_tag_apron"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Costume, "cas_tag_costume"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Jumpsuits, "cas_tag_jumpsuits"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Lingerie, "cas_tag_lingerie"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Longdress, "cas_tag_long_dress"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Outerwear, "cas_tag_outerwear"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Overall, "cas_tag_overall"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Robe, "cas_tag_robe"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Shortdress, "cas_tag_short_dress"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Suits, "cas_tag_suits"));
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Swimsuit, "cas_tag_swimsuit"));
                // The ghost entry is the only one in this list with a fullbody-prefixed label key.
                c_fullbody.Tags.Add(new TagViewModel(c_fullbody, TagValue.FullBody_Ghost, "cas_tag_fullbody_ghost"));

                // Offered only for UpperBody swatches.
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Bikini, "cas_tag_bikini"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Blouse, "cas_tag_blouse"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Brassiere, "cas_tag_brassiere"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_ButtonUps, "cas_tag_button_ups"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Jacket, "cas_tag_jacket"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Polo, "cas_tag_polo"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_ShirtTee, "cas_tag_teeshirt"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_SuitJacket, "cas_tag_suit_jacket"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Sweater, "cas_tag_sweater"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Sweatshirt, "cas_tag_sweatshirt"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Tanktop, "cas_tag_tank_top"));
                c_top.Tags.Add(new TagViewModel(c_top, TagValue.Top_Vest, "cas_tag_vest"));

                // Offered only for LowerBody swatches.
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Cropped, "cas_tag_cropped"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Jeans, "cas_tag_jeans"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Leggings, "cas_tag_leggings"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Pants, "cas_tag_pant"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Shorts, "cas_tag_shorts"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Skirt, "cas_tag_skirt"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Swimwear, "cas_tag_bottom_swimwear"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Swimshort, "cas_tag_bottom_swimshorts"));
                c_bottom.Tags.Add(new TagViewModel(c_bottom, TagValue.Bottom_Underwear, "cas_tag_underwear"));

                // Offered only for Hair swatches. It covers length and straight or wavy, which the
                // separate hair-length and hair-texture categories also cover with their own tag
                // values.
                c_hair.Tags.Add(new TagViewModel(c_hair, TagValue.Hair_Long, "cas_tag_long"));
                c_hair.Tags.Add(new TagViewModel(c_hair, TagValue.Hair_Medium, "cas_tag_medium"));
                c_hair.Tags.Add(new TagViewModel(c_hair, TagValue.Hair_Short, "cas_tag_short"));
                c_hair.Tags.Add(new TagViewModel(c_hair, TagValue.Hair_Straight, "cas_tag_straight"));
                c_hair.Tags.Add(new TagViewModel(c_hair, TagValue.Hair_Wavy, "cas_tag_wavy"));

                // Offered for Hair, Eyebrows and FacialHair swatches.
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Auburn, "cas_tag_haircolor_auburn"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Black, "cas_tag_haircolor_black"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_NeutralBlack, "cas_tag_haircolor_neutral_black"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_BlackSaltAndPepper, "cas_tag_haircolor_black_salt_and_pepper"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Blonde, "cas_tag_haircolor_blonde"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_LightBlonde, "cas_tag_haircolor_light_blonde"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_NeutralBlonde, "cas_tag_haircolor_neutral_blonde"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_WhiteBlonde, "cas_tag_haircolor_white_blonde"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Brown, "cas_tag_haircolor_brown"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_LightBrown, "cas_tag_haircolor_light_brown"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_WarmBrown, "cas_tag_haircolor_warm_brown"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_BrownSaltAndPepper, "cas_tag_haircolor_brown_salt_and_pepper"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_DarkBlue, "cas_tag_haircolor_darkblue"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_DarkBrown, "cas_tag_haircolor_darkbrown"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_DirtyBlond, "cas_tag_haircolor_dirty_blonde"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Gray, "cas_tag_haircolor_gray"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Green, "cas_tag_haircolor_green"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_HotPink, "cas_tag_haircolor_hot_pink"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Orange, "cas_tag_haircolor_orange"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Platinum, "cas_tag_haircolor_platinum"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_PurplePastel, "cas_tag_haircolor_purple_pastel"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Red, "cas_tag_haircolor_red"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_Turquoise, "cas_tag_haircolor_turquoise"));
                c_haircolor.Tags.Add(new TagViewModel(c_haircolor, TagValue.HairColor_White, "cas_tag_haircolor_white"));

                // Black, Brown, White, Gray and PurplePastel also appear in the human hair-colour
                // list. Each category builds its own TagViewModel for them, since at most one of
                // the two lists is offered for a swatch.
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_LightBay, "cas_tag_haircolor_light_bay"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_DarkBay, "cas_tag_haircolor_dark_bay"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_BayRoan, "cas_tag_haircolor_bay_roan"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_RedRoan, "cas_tag_haircolor_red_roan"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Black, "cas_tag_haircolor_black"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Brown, "cas_tag_haircolor_brown"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Gold, "cas_tag_haircolor_gold"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_White, "cas_tag_haircolor_white"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Gray, "cas_tag_haircolor_gray"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_DarkGray, "cas_tag_haircolor_dark_gray"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_DarkGrayCool, "cas_tag_haircolor_dark_gray_cool"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_DarkGrayWarm, "cas_tag_haircolor_dark_gray_warm"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_GrayWarm, "cas_tag_haircolor_gray_warm"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_LightGrayCool, "cas_tag_haircolor_light_gray_cool"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_LightGrayWarm, "cas_tag_haircolor_light_gray_warm"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_RoseGray, "cas_tag_haircolor_rose_gray"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Chestnut, "cas_tag_haircolor_chestnut"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_LightChestnut, "cas_tag_haircolor_light_chestnut"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_LiverChestnut, "cas_tag_haircolor_liver_chestnut"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_BrownDun, "cas_tag_haircolor_brown_dun"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_RedDun, "cas_tag_haircolor_red_dun"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_YellowDun, "cas_tag_haircolor_yellow_dun"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_MouseDun, "cas_tag_haircolor_mouse_dun"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Cremello, "cas_tag_haircolor_cremello"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_Palomino, "cas_tag_haircolor_palomino"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_SealBrown, "cas_tag_haircolor_seal_brown"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_BuckSkin, "cas_tag_haircolor_buckskin"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelBlue, "cas_tag_haircolor_pastel_blue"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelGreen, "cas_tag_haircolor_pastel_green"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelHotPink, "cas_tag_haircolor_pastel_hot_pink"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelOrange, "cas_tag_haircolor_pastel_orange"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelPink, "cas_tag_haircolor_pastel_pink"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelPurple, "cas_tag_haircolor_pastel_purple"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelRed, "cas_tag_haircolor_pastel_red"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelTurquoise, "cas_tag_haircolor_pastel_turquoise"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PastelYellow, "cas_tag_haircolor_pastel_yellow"));
                c_haircolor_nonhair.Tags.Add(new TagViewModel(c_haircolor_nonhair, TagValue.HairColor_PurplePastel, "cas_tag_haircolor_purple_pastel"));

                // Offered together with the non-hair colour list for the four mane and tail body
                // types.
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AkhalTeke, "cas_tag_breed_horse_akhal_teke"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AmericanQuarterHorse, "cas_tag_breed_horse_american_quarter_horse"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AmericanSaddlebred, "cas_tag_breed_horse_american_saddlebred"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AmericanStandardbred, "cas_tag_breed_horse_american_standardbred"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Andalusian, "cas_tag_breed_horse_andalusian"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AngloArab, "cas_tag_breed_horse_anglo_arab"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Appaloosa, "cas_tag_breed_horse_appaloosa"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Arabian, "cas_tag_breed_horse_arabian"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_AustralianStockHorse, "cas_tag_breed_horse_australian_stock_horse"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Barb, "cas_tag_breed_horse_barb"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Clydesdale, "cas_tag_breed_horse_clydesdale"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_ColoradoRanger, "cas_tag_breed_horse_colorado_ranger"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_DutchWarmblood, "cas_tag_breed_horse_dutch_warmblood"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Friesan, "cas_tag_breed_horse_friesan"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Gelderlander, "cas_tag_breed_horse_gelderlander"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_GypsyVanner, "cas_tag_breed_horse_gypsy_vanner"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Hanoverian, "cas_tag_breed_horse_hanoverian"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Holsteiner, "cas_tag_breed_horse_holsteiner"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_IrishDraght, "cas_tag_breed_horse_irish_draght"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Lipizzaner, "cas_tag_breed_horse_lipizzaner"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Lusitano, "cas_tag_breed_horse_lusitano"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_MissouriFoxTrotter, "cas_tag_breed_horse_missouri_fox_trotter"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Mixed, "cas_tag_breed_horse_mixed"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Morgan, "cas_tag_breed_horse_morgan"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Mustang, "cas_tag_breed_horse_mustang"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_NezPerce, "cas_tag_breed_horse_nez_perce"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Nokota, "cas_tag_breed_horse_nokota"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Paint, "cas_tag_breed_horse_paint"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Palomino, "cas_tag_breed_horse_palomino"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Percheron, "cas_tag_breed_horse_percheron"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Sellefrancais, "cas_tag_breed_horse_sellefrancais"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Shire, "cas_tag_breed_horse_shire"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_TennesseeWalker, "cas_tag_breed_horse_tennessee_walker"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Thoroughbred, "cas_tag_breed_horse_thoroughbred"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_Trakehner, "cas_tag_breed_horse_trakehner"));
                c_breed.Tags.Add(new TagViewModel(c_breed, TagValue.Breed_Horse_WelshCob, "cas_tag_breed_horse_welsh_cob"));

                // Offered only for Hair swatches.
                c_hairtexture.Tags.Add(new TagViewModel(c_hairtexture, TagValue.HairTexture_Curly, "cas_tag_hairtexture_curly"));
                c_hairtexture.Tags.Add(new TagViewModel(c_hairtexture, TagValue.HairTexture_Straight, "cas_tag_hairtexture_straight"));
                c_hairtexture.Tags.Add(new TagViewModel(c_hairtexture, TagValue.HairTexture_Wavy, "cas_tag_hairtexture_wavy"));

                // Offered for Hair and FacialHair swatches. Updo appears here but has no
                // counterpart in the c_hair list.
                c_hairlength.Tags.Add(new TagViewModel(c_hairlength, TagValue.HairLength_Long, "cas_tag_hair_long"));
                c_hairlength.Tags.Add(new TagViewModel(c_hairlength, TagValue.HairLength_Medium, "cas_tag_hair_medium"));
                c_hairlength.Tags.Add(new TagViewModel(c_hairlength, TagValue.HairLength_Short, "cas_tag_hair_short"));
                c_hairlength.Tags.Add(new TagViewModel(c_hairlength, TagValue.HairLength_Updo, "cas_tag_updo"));

                // Offered only for Eyecolor swatches, with colour tags as well, since c_color
                // covers Eyecolor.
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Amber, "cas_tag_eyecolor_amber"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Aqua, "cas_tag_eyecolor_aqua"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Black, "cas_tag_eyecolor_black"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Blue, "cas_tag_eyecolor_blue"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Brown, "cas_tag_eyecolor_brown"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_DarkBrown, "cas_tag_eyecolor_dark_brown"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Golden, "cas_tag_eyecolor_golden"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Gray, "cas_tag_eyecolor_gray"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Green, "cas_tag_eyecolor_green"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Hazel, "cas_tag_eyecolor_hazel"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_HazelBlue, "cas_tag_eyecolor_hazel_blue"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_HazelGreen, "cas_tag_eyecolor_hazel_green"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_Honey, "cas_tag_eyecolor_honey"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_LightBlue, "cas_tag_eyecolor_light_blue"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_LightBrown, "cas_tag_eyecolor_light_brown"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_LightGreen, "cas_tag_eyecolor_light_green"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireBlack, "cas_tag_eyecolor_vampire_black"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireBlueBlack, "cas_tag_eyecolor_vampire_blue_black"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireGreen, "cas_tag_eyecolor_vampire_green"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireIceBlue, "cas_tag_eyecolor_vampire_ice_blue"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampirePurple, "cas_tag_eyecolor_vampire_purple"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireRed, "cas_tag_eyecolor_vampire_red"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireRedBlack, "cas_tag_eyecolor_vampire_red_black"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireWhite, "cas_tag_eyecolor_vampire_white"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_VampireYellow, "cas_tag_eyecolor_vampire_yellow"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_GhostEthereal, "cas_tag_eyecolor_ghost_ethereal"));
                c_eye.Tags.Add(new TagViewModel(c_eye, TagValue.EyeColor_GhostOpaque, "cas_tag_eyecolor_ghost_opaque"));

                // Offered only for Shoes swatches.
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Boots, "cas_tag_shoes_boots"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Flats, "cas_tag_shoes_flats"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Heels, "cas_tag_shoes_heels"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_LaceUpAdult, "cas_tag_shoes_lace_up_adult"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_LaceUpChildren, "cas_tag_shoes_laceup_child"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Loafers, "cas_tag_shoes_loafers"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Sandals, "cas_tag_shoes_sandals"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Slippers, "cas_tag_shoes_slippers"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Sneakers, "cas_tag_shoes_sneakers"));
                c_shoe.Tags.Add(new TagViewModel(c_shoe, TagValue.Shoes_Wedges, "cas_tag_shoes_wedges"));

                // Offered only for Hat swatches.
                c_hat.Tags.Add(new TagViewModel(c_hat, TagValue.Hat_Brim, "cas_tag_brim"));
                c_hat.Tags.Add(new TagViewModel(c_hat, TagValue.Hat_Brimless, "cas_tag_brimless"));
                c_hat.Tags.Add(new TagViewModel(c_hat, TagValue.Hat_Cap, "cas_tag_cap"));
                c_hat.Tags.Add(new TagViewModel(c_hat, TagValue.Hat_PaperBag, "cas_tag_paperbag"));

                // This local list shadows the body_types field. It is filled and sorted here, then
                // copied into the field's ObservableCollection at the end.
                var body_types = new List<CASBodyTypeViewModel>();
                // Each entry pairs a BodyType with its label key. A BodyType left out of this list
                // has no entry, so SelectedBodyType returns null for a swatch of that type.
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Accessories, "cas_tag_accessory"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BrowRingLeft, "cas_tag_brow_ring_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BrowRingRight, "cas_tag_brow_ring_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Blush, "cas_tag_blush"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Earrings, "cas_tag_earring"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Eyebrows, "cas_tag_eyebrows"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Eyecolor, "cas_tag_eye_color"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Eyeliner, "cas_tag_eyeliner"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Eyeshadow, "cas_tag_eye_shadow"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Face, "cas_tag_face"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Facepaint, "cas_tag_facepaint"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.FacialHair, "cas_tag_facial_hair"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.FullBody, "cas_tag_clothing_body"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Glasses, "cas_tag_glasses"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Gloves, "cas_tag_gloves"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Hair, "cas_tag_hair"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Hat, "cas_tag_hat"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Head, "cas_tag_head"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.IndexFingerLeft, "cas_tag_index_finger_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.IndexFingerRight, "cas_tag_index_finger_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.LipRingLeft, "cas_tag_lip_ring_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.LipRingRight, "cas_tag_lip_ring_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Lipstick, "cas_tag_lipstick"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.LowerBody, "cas_tag_clothing_bottom"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Eyelashes, "cas_tag_eyelashes"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.MiddleFingerLeft, "cas_tag_middle_finger_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.MiddleFingerRight, "cas_tag_middle_finger_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Necklace, "cas_tag_necklace"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.NoseRingLeft, "cas_tag_nose_ring_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.NoseRingRight, "cas_tag_nose_ring_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.RingFingerLeft, "cas_tag_ring_finger_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.RingFingerRight, "cas_tag_ring_finger_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Shoes, "cas_tag_shoes"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailCreaseForehead, "cas_tag_skin_detail_forehead"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailCreaseMouth, "cas_tag_skin_detail_crease_mouth"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailDimpleLeft, "cas_tag_skin_detail_dimple_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailDimpleRight, "cas_tag_skin_detail_dimple_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailFreckles, "cas_tag_skin_detail_freckles"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyFreckles, "cas_tag_body_freckles"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleCheekLeft, "cas_tag_skin_detail_mole_cheek_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleCheekRight, "cas_tag_skin_detail_mole_cheek_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleLipLeft, "cas_tag_skin_detail_mole_lip_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleLipRight, "cas_tag_skin_detail_mole_lip_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Socks, "cas_tag_socks"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooArmLowerLeft, "cas_tag_tattoo_arm_lower_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooArmLowerRight, "cas_tag_tattoo_arm_lower_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooArmUpperLeft, "cas_tag_tattoo_arm_upper_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooArmUpperRight, "cas_tag_tattoo_arm_upper_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooLegLeft, "cas_tag_tattoo_leg_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooLegRight, "cas_tag_tattoo_leg_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooTorsoBackLower, "cas_tag_tattoo_lower_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooTorsoBackUpper, "cas_tag_tattoo_torso_upper_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooTorsoFrontLower, "cas_tag_tattoo_torso_lower_front"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooTorsoFrontUpper, "cas_tag_tattoo_upper_chest"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TattooHead, "cas_tag_tattoo_head"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Tights, "cas_tag_tights"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.UpperBody, "cas_tag_clothing_top"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.WristLeft, "cas_tag_wrist_left"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.WristRight, "cas_tag_wrist_right"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinOverlay, "cas_tag_skin_overlay"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.FurBody, "cas_tag_fur_body"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Ears, "cas_tag_ears"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Tail, "cas_tag_tail"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailNoseColor, "cas_tag_skin_detail_nose_color"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.EyecolorSecondary, "cas_tag_eye_color_secondary"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultBrow, "cas_tag_occult_brow"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultEyeSocket, "cas_tag_occult_eye_socket"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultEyeLid, "cas_tag_occult_eyelid"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultMouth, "cas_tag_occult_mouth"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultLeftCheek, "cas_tag_occult_left_cheek"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultRightCheek, "cas_tag_occult_right_cheek"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.OccultNeckScar, "cas_tag_occult_neck_scar"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.ForearmScar, "cas_tag_forearm_scar"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Acne, "cas_tag_acne"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Fingernail, "cas_tag_fingernail"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Toenail, "cas_tag_toenail"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.HaircolorOverride, "cas_tag_haircolor_override"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Bite, "cas_tag_bite"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarArmLeft, "cas_tag_bodyscar_left_arm"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarArmRight, "cas_tag_bodyscar_right_arm"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarLegLeft, "cas_tag_bodyscar_left_leg"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarLegRight, "cas_tag_bodyscar_right_leg"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarTorsoBack, "cas_tag_bodyscar_back_torso"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyScarTorsoFront, "cas_tag_bodyscar_front_torso"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyHairArm, "cas_tag_bodyhair_arm"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyHairLeg, "cas_tag_bodyhair_leg"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyHairTorsoFront, "cas_tag_bodyhair_torso_front"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BodyHairTorsoBack, "cas_tag_bodyhair_torso_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailAcnePuberty, "cas_tag_acne_puberty"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.AttachmentBack, "cas_tag_attachment_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.ScarFace, "cas_tag_scar_face"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkFace, "cas_tag_birthmark_face"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkTorsoBack, "cas_tag_birthmark_torso_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkTorsoFront, "cas_tag_birthmark_torso_front"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkArms, "cas_tag_birthmark_arms"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.MoleFace, "cas_tag_mole_face"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.MoleChestUpper, "cas_tag_mole_chest_upper"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.MoleBackUpper, "cas_tag_mole_back_upper"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkLegs, "cas_tag_birthmark_legs"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.StretchMarksFront, "cas_tag_stretch_marks_front"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.StretchMarksBack, "cas_tag_stretch_marks_back"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Saddle, "cas_tag_saddle"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Bridle, "cas_tag_bridle"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Reins, "cas_tag_reins"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Blanket, "cas_tag_blanket"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.SkinDetailHoofColor, "cas_tag_skin_detail_hoof_color"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.HairMane, "cas_tag_hair_mane"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.HairTail, "cas_tag_hair_tail"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.HairForelock, "cas_tag_hair_forelock"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.HairFeathers, "cas_tag_hair_feathers"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.Horn, "cas_tag_horn"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.TailBase, "cas_tag_tail_base"));
                body_types.Add(new CASBodyTypeViewModel(this, BodyType.BirthmarkOccult, "cas_tag_birthmark_occult"));

                // The ordinal comparison sorts by character code, not by culture rules. For
                // example, a label starting with "T" sorts before one starting with "e", because
                // every uppercase letter precedes every lowercase one, and accented first letters
                // sort after all plain ASCII letters.
                body_types.Sort((x, y) => string.Compare(x.LocalizedName, y.LocalizedName, StringComparison.Ordinal));
                // Copying the sorted list into the field fixes the selector order for the lifetime
                // of this instance.
                this.body_types = new ObservableCollection<CASBodyTypeViewModel>(body_types);

                // Styles and the vampire theme go in after Archetype, so they are the last general
                // categories before misc.
                categories.Add(styles);
                categories.Add(vamptheme);

                #endregion
            };

            // Added last. AvailableCategories also sorts it behind the body categories, so it
            // always ends the list.
            categories.Add(new TagEditorOtherCategory(this, TagCategory.None, nameof(Strings.tag_misc)));
        }

        public CASBodyTypeViewModel SelectedBodyType
        {
            // Finds the selector entry whose BodyType equals the swatch's. The result is null when
            // that body type has no entry in BodyTypes.
            get { return BodyTypes.FirstOrDefault(x => x.BodyType == BodyType); }
            set
            {
                // Returns early when the same entry is selected again, so the tag clean-up below
                // does not run again.
                if (Equals(SelectedBodyType, value)) return;

                // A null value keeps the current body type, but the clean-up below still runs
                // against it.
                if (value != null)
                    BodyType = value.BodyType;

                // After the switch, every tag in each body category that does not cover the new
                // body type is unchecked. For example, moving from Hair to Shoes unchecks the
                // hair-length, hair, hair-colour and hair-texture tags, while colour tags stay
                // because c_color covers Shoes.
                foreach (var category in body_categories.Where(x => !x.BodyTypes.Contains(BodyType)))
                    foreach (var tag in category.Tags)
                        tag.IsChecked = false;

                OnPropertyChanged(nameof(SelectedBodyType));
                // The set of body categories offered depends on the body type, so the combined
                // list is re-raised here. The BodyType setter alone does not raise it.
                OnPropertyChanged(nameof(AvailableCategories));

                IsChanged = true;
            }
        }

        /// <summary>
        /// The same sorted collection that the constructor built; callers share it rather than
        /// getting a copy.
        /// </summary>
        public IList<CASBodyTypeViewModel> BodyTypes => body_types;

        public IList<CASBodyCategory> BodyCategories => body_categories;

        /// <summary>
        /// Reads and writes the existing AgeGender object in place. It does not replace that
        /// object, so the AgeGender setter and its notifications are not involved.
        /// </summary>
        public bool Male
        {
            get { return SelectedSwatch.AgeGender.Male; }
            set { if (Male == value) return; cas_part.AgeGender.Male = value; IsChanged = true; OnPropertyChanged(nameof(Male)); }
        }

        /// <summary>
        /// Same in-place pattern as Male, on the same AgeGender object.
        /// </summary>
        public bool Female
        {
            get { return SelectedSwatch.AgeGender.Female; }
            set { if (Female == value) return; cas_part.AgeGender.Female = value; IsChanged = true; OnPropertyChanged(nameof(Female)); }
        }

        /// <summary>
        /// Writes the value to both the swatch's BodyType and its AdditionalTextureSpace. It
        /// neither unchecks tags nor re-raises AvailableCategories; the SelectedBodyType setter
        /// does those after calling here. It needs a selected swatch.
        /// </summary>
        public BodyType BodyType
        {
            get { return SelectedSwatch.BodyType; }
            set { if (BodyType == value) return; SelectedSwatch.BodyType = value; SelectedSwatch.AdditionalTextureSpace = value; OnPropertyChanged(nameof(BodyType)); OnPropertyChanged(nameof(BodyCategory)); IsChanged = true; OnPropertyChanged(nameof(SelectedBodyType)); }
        }

        /// <summary>
        /// First body category covering the current type. Because c_color leads body_categories,
        /// this is the colour category for every type but Hair. For FullBody it is c_color, not
        /// c_fullbody.
        /// </summary>
        public CASBodyCategory BodyCategory => body_categories.FirstOrDefault(x => x.BodyTypes.Contains(BodyType));

        public IEnumerable<ITagEditorCategory> AvailableCategories
        {
            get
            {
                // With no swatch there is nothing to categorize, so an empty sequence is returned.
                if (SelectedSwatch != null)
                {
                    // Union appends the matching body categories after the general ones and drops
                    // repeats. OrderBy on a bool is stable and puts false first, so only misc
                    // moves, to the end. For Hair the order is: Age, Gender, Occult, Outfit,
                    // ColorPalette, Fabric, Archetype, styles, vampire, then length, hair, hair
                    // colour, texture, then misc. The query is lazy and reflects the body type at
                    // the time it is enumerated.
                    var result = categories.Union(body_categories.Where(x => x.BodyTypes.Contains(cas_part.BodyType))).OrderBy(x => x is TagEditorOtherCategory);
                    return result;
                }
                else
                    return Enumerable.Empty<ITagEditorCategory>();
            }
        }

        public CASPartResource SelectedSwatch
        {
            get { return cas_part; }
            set {
                // The static Equals returns early when the same swatch is selected again, so no
                // notifications are raised and IsChanged is not set.
                if (Equals(cas_part, value))
                    return;

                cas_part = value;
                // Selecting a different swatch marks IsChanged too, even before any field is
                // edited.
                IsChanged = true;

                // Every age, flag, gender and body-type property reads through cas_part, so each
                // one is re-raised after the swap so bindings pick up the new swatch's values.
                OnPropertyChanged(nameof(Toddler));
                OnPropertyChanged(nameof(Child));
                OnPropertyChanged(nameof(Infant));
                OnPropertyChanged(nameof(Teen));
                OnPropertyChanged(nameof(YoungAdult));
                OnPropertyChanged(nameof(Adult));
                OnPropertyChanged(nameof(Elder));

                OnPropertyChanged(nameof(AllowForRandom));
                OnPropertyChanged(nameof(RestrictOppositeGender));
                OnPropertyChanged(nameof(RestrictOppositeFrame));

                OnPropertyChanged(nameof(Male));
                OnPropertyChanged(nameof(Female));

                OnPropertyChanged(nameof(BodyType));
                OnPropertyChanged(nameof(SelectedBodyType));
                OnPropertyChanged(nameof(BodyCategory));

                // Raised under the full interface-qualified name so listeners bound through the
                // explicit ITagManager.SelectedSwatch member refresh as well.
                OnPropertyChanged("SolneNia.ViewModels.ITagManager.SelectedSwatch");

                if (value != null)
                    SelectedBodyType = BodyTypes.FirstOrDefault(x => x.BodyType == value.BodyType);

                OnPropertyChanged(nameof(SelectedSwatch));
                // AvailableCategories depends on the new swatch's body type, so bound category
                // lists rebuild here.
                OnPropertyChanged(nameof(AvailableCategories));
                OnPropertyChanged(nameof(CanChangeBodyType));

                // The whole-object properties are raised last, after the body-type and category
                // notifications have already gone out for the new swatch.
                OnPropertyChanged(nameof(AgeGender));
                OnPropertyChanged(nameof(PartFlags));
                OnPropertyChanged(nameof(PartFlags2));
            }
        }

        /// <summary>
        /// The package whose CAS parts the commands and Ensure methods scan. Set through
        /// LocalPackage, which raises the dependent notifications.
        /// </summary>
        private IDBPFPackage _localPackage;
        public IDBPFPackage LocalPackage
        {
            get
            {
                return _localPackage;
            }
            set
            {
                // The static Equals returns early for the same package, so its dependent lists are
                // not re-raised.
                if (Equals(value, _localPackage))
                    return;

                _localPackage = value;
                IsChanged = true;

                // Swatches is a lazy query over the package, so it is re-raised whenever the
                // package changes.
                OnPropertyChanged(nameof(Swatches));
                OnPropertyChanged(nameof(LocalPackage));
                OnPropertyChanged(nameof(CanChangeBodyType));
            }
        }

        /// <summary>
        /// Always true; Refresh exists only to make bindings read it again.
        /// </summary>
        public bool CanChangeBodyType => true;

        public void Refresh()
        {
            OnPropertyChanged(nameof(CanChangeBodyType));
        }

        private IWindow window;
        public IWindow Window
        {
            // The constructor fills the field directly. This setter is for later replacement, and
            // it marks IsChanged.
            get => window; set
            {
                if (Equals(window, value)) return;
                window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }

        #region Flag
        /// <summary>
        /// Writes straight into the current PartFlags object, so it needs a selected swatch and
        /// does not go through the PartFlags setter.
        /// </summary>
        public bool AllowForRandom
        {
            get { return PartFlags.AllowForRandom; }
            set { if (AllowForRandom == value) return; PartFlags.AllowForRandom = value; OnPropertyChanged(nameof(AllowForRandom)); IsChanged = true; }
        }

        /// <summary>
        /// Backing fields for the three command properties, set once each in the constructor.
        /// </summary>
        private ICommand ppa;
        private ICommand ppb;
        private ICommand ppc;
        public bool RestrictOppositeGender
        {
            get { return PartFlags.RestrictOppositeGender; }
            set { 
                if (RestrictOppositeGender == value) return;
                // Both turning the flag on and turning it off go through the version check. When
                // the check returns false, the flag stays as it was and no change notification is
                // raised, but IsChanged is still set below.
                if (EnsureGenderPatchCASPart())
                {
                    PartFlags.RestrictOppositeGender = value;
                    OnPropertyChanged(nameof(RestrictOppositeGender));
                }
                IsChanged = true;
            }
        }

        /// <summary>
        /// Returns true when no same-prototype part is below version 40, or when the user agrees to
        /// raise them. It returns false only when there are outdated parts and the user declines.
        /// Used by both restrict flags and by the part-flags apply-all command.
        /// </summary>
        public bool EnsureGenderPatchCASPart()
        {
            var provider = new PackageResourceProvider(LocalPackage);
            // A fresh provider reads every CAS part in the package, and the parts kept are those
            // of the selected prototype with Version below 40, the selected part included. For
            // example, with versions 38, 40 and 41 on one prototype, only the 38 part is kept.
            var parts = provider.FindAllByType(CASPartResource.Type).Select(x => x.Data<CASPartResource>()).Where(x => x.PrototypeId == cas_part.PrototypeId && x.Version < 40).ToArray();
            // With no outdated parts there is nothing to ask, and the caller goes ahead.
            if (parts.Any())
            {
                // Asks once for all outdated parts together rather than once per part.
                if (Window.Confirm(Strings.update_cas_part_prompt))
                {
                    foreach (var p in parts)
                    {
                        // Each outdated part is set to exactly 40.
                        p.Version = 40;

                        // The stitch runs once per outdated part, and each run is given the
                        // selected part and the same provider, not p.
                        CASVertexStitchUtility.StitchVertices(cas_part, provider);
                    }
                    return true;
                }
                else
                    return false;
            }
            // Reached when every same-prototype part is already at 40 or above.
            return true;
        }

        /// <summary>
        /// Same confirm-and-raise pattern as the gender check, but with a threshold of 42 and no
        /// vertex stitching. Used by the Toddler setter and by the age apply-all command.
        /// </summary>
        public bool EnsureToddlerPatchCASPart()
        {
            var provider = new PackageResourceProvider(LocalPackage);
            // Any part of the prototype below 42 is kept, the selected one included. A part at 40
            // passes the gender check but still counts as outdated here: with versions 39, 41 and
            // 42, the first two are raised to 42.
            var parts = provider.FindAllByType(CASPartResource.Type).Select(x => x.Data<CASPartResource>()).Where(x => x.PrototypeId == cas_part.PrototypeId && x.Version < 42).ToArray();
            if (parts.Any())
            {
                // One prompt for all outdated parts. Declining returns false, and the caller
                // leaves its value unchanged.
                if (Window.Confirm(Strings.update_cas_part_prompt))
                {
                    foreach (var p in parts)
                    {
                        p.Version = 42;
                    }
                    return true;
                }
                else
                    return false;
            }
            // Reached when every same-prototype part is already at 42 or above.
            return true;
        }

        public bool RestrictOppositeFrame
        {
            // Reads PartFlags2 rather than PartFlags, but the setter below is gated by the same
            // version-40 check as RestrictOppositeGender.
            get { return PartFlags2.RestrictOppositeFrame; }
            set
            {
                if (RestrictOppositeFrame == value) return;
                // When the check returns false, the flag stays put and no notification is raised,
                // yet IsChanged is still set.
                if (EnsureGenderPatchCASPart())
                {
                    PartFlags2.RestrictOppositeFrame = value;
                    OnPropertyChanged(nameof(RestrictOppositeFrame));
                }
                IsChanged = true;
            }
        }
        #endregion
        #region Age
        public bool Toddler
        {
            get { return AgeGender.Toddler; }
            set {
                if (Toddler == value) return;
                // Toddler is the only age edit that goes through a version check. If it is
                // declined the value stays, but Toddler is still re-raised, so a bound control
                // reads back the unchanged value.
                if (EnsureToddlerPatchCASPart())
                {
                    AgeGender.Toddler = value;
                }
                IsChanged = true;
                OnPropertyChanged(nameof(Toddler));  }
        }

        public bool Child
        {
            get { return AgeGender.Child; }
            // Writes into the current AgeGender object in place with no version check; the
            // remaining age properties follow this same pattern.
            set { if (Child == value) return; AgeGender.Child = value; IsChanged = true; OnPropertyChanged(nameof(Child)); }
        }

        public bool Infant
        {
            get { return AgeGender.Infant; }
            // Unlike Toddler, Infant is written without any version check.
            set { if (Infant == value) return; AgeGender.Infant = value; IsChanged = true; OnPropertyChanged(nameof(Infant)); }
        }

        public bool Teen
        {
            get { return AgeGender.Teen; }
            set { if (Teen == value) return; AgeGender.Teen = value; IsChanged = true; OnPropertyChanged(nameof(Teen)); }
        }

        public bool YoungAdult
        {
            get { return AgeGender.YoungAdult; }
            set { if (YoungAdult == value) return; AgeGender.YoungAdult = value; IsChanged = true; OnPropertyChanged(nameof(YoungAdult)); }
        }

        public bool Adult
        {
            get { return AgeGender.Adult; }
            set { if (Adult == value) return; AgeGender.Adult = value; IsChanged = true; OnPropertyChanged(nameof(Adult)); }
        }

        public bool Elder
        {
            get { return AgeGender.Elder; }
            set { if (Elder == value) return; AgeGender.Elder = value; IsChanged = true; OnPropertyChanged(nameof(Elder)); }
        }
        #endregion
        #region ITagManager
        /// <summary>
        /// Explicit implementation so ITagManager callers see the swatch as an ISwatchResource. The
        /// setter raises the qualified name for listeners bound to this member.
        /// </summary>
        ISwatchResource ITagManager.SelectedSwatch => SelectedSwatch;

        /// <summary>
        /// The resource type the tag editor works with; it matches the type id the commands and
        /// Ensure methods search for.
        /// </summary>
        public uint TypeId => CASPartResource.Type;

        public Type Type => typeof(CASPartResource);

        /// <summary>
        /// Only the general categories. Body categories are reachable through AvailableCategories
        /// or BodyCategories, not through this member.
        /// </summary>
        public IList<ITagEditorCategory> Categories => categories;
        #endregion
        #region IDisposable

        /// <summary>
        /// Drops the outside references, then disposes and drops each owned collection.
        /// </summary>
        public void Dispose()
        {
            // After this, members that read these fields find null, so the flag, age and body-type
            // properties are not usable on a disposed instance.
            cas_part = null;
            window = null;
            _localPackage = null;

            if (categories != null)
            {
                // Only general categories that implement IDisposable are disposed here, while each
                // body category and each body-type item below is disposed unconditionally.
                foreach (var item in categories.OfType<IDisposable>())
                    item.Dispose();
                // Setting each collection to null makes a second Dispose call skip it, so nothing
                // is disposed twice.
                categories = null;
            }
            if (body_categories != null)
            {
                foreach (var item in body_categories)
                    item.Dispose();
                // The body categories are not in the general list, so this loop is the only place
                // they are disposed.
                body_categories = null;
            }
            if (body_types != null)
            {
                foreach (var item in body_types)
                    item.Dispose();
                // The body-type items were created in the constructor and are owned here, so they
                // are disposed along with the view model.
                body_types = null;
            }
        }
        #endregion
    }
}
#endregion

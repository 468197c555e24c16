/*
 * Builds the tag editor's category groups on a BuyBuildTagsManager. Each extension method creates
 * one TagEditorCategory, or a TagEditorOtherCategory in AddMiscTags. It gives that category a
 * TagCategory value and a label key, fills it with pairs of a TagValue and a label key, and adds
 * it to the manager's Categories. No method returns anything or keeps state, so the only shared
 * state is the manager passed in. Which categories it ends up holding, and in what sequence,
 * depends on which of these methods a caller invokes and in what order. The same TagValue or key
 * string can occur in several methods.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.Shared
{
    /// <summary>
    /// Holds only extension methods, so each one is called on a manager instance, e.g.
    /// tag_manager.AddColors(), and nothing is remembered between calls. Nothing checks whether an
    /// equal category is already present, so calling the same method twice adds two separate
    /// categories.
    /// </summary>
    public static class TagManagerExt
    {
        /// <summary>
        /// Groups the four build-mode water object values under TagCategory.SpecialContent.
        /// AddWaterObjects lists the same four values again, under TagCategory.None, so a manager
        /// given both methods holds each of these values in two categories.
        /// </summary>
        public static void AddWaterBuild(this BuyBuildTagsManager tag_manager)
        {
            // The category is given the manager it will join, then filled, and only attached
            // through Categories.Add at the end, so it enters the manager's list with its tags
            // already in place. A null manager is passed to this constructor before Categories is
            // touched; if the constructor lets it through, the final Categories access throws
            // NullReferenceException.
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.SpecialContent, "tag_water_objects_build");
            category.Add(TagValue.BuyCat_WaterObjects_BuildMode_Attractors, "tag_water_objects_build_attractors");
            category.Add(TagValue.BuyCat_WaterObjects_BuildMode_FountainDecorations, "tag_water_objects_fountain_decorations");
            category.Add(TagValue.BuyCat_WaterObjects_BuildMode_PondItems, "tag_water_objects_pond_items");
            category.Add(TagValue.BuyCat_WaterObjects_BuildMode_PoolObjects, "tag_water_objects_pool_objects");
            // Attaching is the last step, so an exception thrown by any Add above leaves the
            // partly filled category unattached and the manager's Categories unchanged by this
            // call. The same holds for every method below, since each attaches only at its end.
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Counterpart of AddWaterBuild for the by-function values, also in SpecialContent. It also
        /// takes the by-room water decoration value, so this category is not limited to values
        /// whose names contain ByFunction.
        /// </summary>
        public static void AddWaterBuy(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.SpecialContent, "tag_water_objects_function");
            // The by-function attractor value reuses the label key
            // tag_water_objects_build_attractors from AddWaterBuild. The fountain decoration and
            // pool object keys below are also the same strings as there, so the two categories
            // show equal keys for different TagValues.
            category.Add(TagValue.BuyCat_WaterObjects_ByFunction_Attractors, "tag_water_objects_build_attractors");
            category.Add(TagValue.BuyCat_WaterObjects_ByFunction_FountainDecorations, "tag_water_objects_fountain_decorations");
            category.Add(TagValue.BuyCat_WaterObjects_ByFunction_OpenWaterObjects, "tag_water_objects_open_water_objects");
            category.Add(TagValue.BuyCat_WaterObjects_ByFunction_PoolObjects, "tag_water_objects_pool_objects");
            category.Add(TagValue.BuyCat_WaterObjects_ByFunction_WaterEmitters, "tag_water_objects_emitters");
            category.Add(TagValue.BuyCat_WaterObjects_ByRoom_WaterDecorations, "tag_water_objects_room_decos");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Collects the nineteen collection values under TagCategory.Special. Each key is
        /// tag_bb_collection_ followed by the lowercased last part of the value name, e.g.
        /// BuyCat_Collection_SpaceRock pairs with tag_bb_collection_spacerock. A new collection
        /// needs one more Add call placed before the Categories.Add line, or it is not part of the
        /// category when attached.
        /// </summary>
        public static void AddCollections(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Special, "tag_bb_collection");
            category.Add(TagValue.BuyCat_Collection_Alien,          "tag_bb_collection_alien");
            category.Add(TagValue.BuyCat_Collection_Axolotl,        "tag_bb_collection_axolotl");
            category.Add(TagValue.BuyCat_Collection_Capsule,        "tag_bb_collection_capsule");
            category.Add(TagValue.BuyCat_Collection_CityPoster,     "tag_bb_collection_cityposter");
            category.Add(TagValue.BuyCat_Collection_Crystal,        "tag_bb_collection_crystal");
            category.Add(TagValue.BuyCat_Collection_Element,        "tag_bb_collection_element");
            category.Add(TagValue.BuyCat_Collection_Fish,           "tag_bb_collection_fish");
            category.Add(TagValue.BuyCat_Collection_Fossil,         "tag_bb_collection_fossil");
            category.Add(TagValue.BuyCat_Collection_Frog,           "tag_bb_collection_frog");
            category.Add(TagValue.BuyCat_Collection_Gachapon,       "tag_bb_collection_gachapon");
            category.Add(TagValue.BuyCat_Collection_Gardening,      "tag_bb_collection_gardening");
            category.Add(TagValue.BuyCat_Collection_Metal,          "tag_bb_collection_metal");
            category.Add(TagValue.BuyCat_Collection_MySim,          "tag_bb_collection_mysim");
            category.Add(TagValue.BuyCat_Collection_Postcard,       "tag_bb_collection_postcard");
            category.Add(TagValue.BuyCat_Collection_Slide,          "tag_bb_collection_slide");
            category.Add(TagValue.BuyCat_Collection_Snowglobe,      "tag_bb_collection_snowglobe");
            category.Add(TagValue.BuyCat_Collection_SpacePrint,     "tag_bb_collection_spaceprint");
            category.Add(TagValue.BuyCat_Collection_SpaceRock,      "tag_bb_collection_spacerock");
            category.Add(TagValue.BuyCat_Collection_Treasure,       "tag_bb_collection_treasure");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Pairs three lot requirement values with their _BG variants, six entries in
        /// TagCategory.Special. Each _BG key is its base key plus _bg, e.g. tag_bb_lotreq_mailbox
        /// and tag_bb_lotreq_mailbox_bg.
        /// </summary>
        public static void AddLotReq(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Special, "tag_bb_lotreq");
            category.Add(TagValue.BuyCat_LotReq_Elevator,           "tag_bb_lotreq_elevator");
            category.Add(TagValue.BuyCat_LotReq_Elevator_BG,        "tag_bb_lotreq_elevator_bg");
            category.Add(TagValue.BuyCat_LotReq_Mailbox,            "tag_bb_lotreq_mailbox");
            category.Add(TagValue.BuyCat_LotReq_Mailbox_BG,         "tag_bb_lotreq_mailbox_bg");
            category.Add(TagValue.BuyCat_LotReq_TrashChute,         "tag_bb_lotreq_trash_chute");
            category.Add(TagValue.BuyCat_LotReq_TrashChute_BG,      "tag_bb_lotreq_trash_chute_bg");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// The only method here that uses TagCategory.Color, with twelve colour values. Their keys
        /// are short words such as tag_red and tag_gray, without the tag_bb_ prefix used by most
        /// categories. Word order can differ from the value name: Color_BrownLight goes with
        /// tag_light_brown, while Color_DarkBrown goes with tag_dark_brown.
        /// </summary>
        public static void AddColors(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Color, "tag_bb_colors");
            category.Add(TagValue.Color_Red,                        "tag_red");
            category.Add(TagValue.Color_Pink,                       "tag_pink");
            category.Add(TagValue.Color_Orange,                     "tag_orange");
            category.Add(TagValue.Color_Yellow,                     "tag_yellow");
            category.Add(TagValue.Color_Green,                      "tag_green");
            category.Add(TagValue.Color_Blue,                       "tag_blue");
            category.Add(TagValue.Color_Purple,                     "tag_purple");
            category.Add(TagValue.Color_White,                      "tag_white");
            category.Add(TagValue.Color_Gray,                       "tag_gray");
            category.Add(TagValue.Color_Black,                      "tag_black");
            category.Add(TagValue.Color_BrownLight,                 "tag_light_brown");
            category.Add(TagValue.Color_DarkBrown,                  "tag_dark_brown");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// The methods above fill their category through category.Add. This one, like many below,
        /// instead builds each TagViewModel with the category as its first argument and adds it to
        /// category.Tags. Both forms take the same value and key pair; anything Add does beyond
        /// that lives in TagEditorCategory. TagCategory.BuyCatSS is shared with AddBuyCatStorage
        /// and AddBuyCatSurfaces.
        /// </summary>
        public static void AddBuyCatComfort(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_comfort");
            // Each TagViewModel is handed the same category it is then added to, so the tag and
            // its containing category refer to each other. Passing a different category in this
            // argument would list the tag in one category while it points at another.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Barstool,           "tag_bb_ss_barstool") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Bed,                "tag_bb_ss_bed") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_BedDouble,          "tag_bb_ss_bed_double") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_BedSingle,          "tag_bb_ss_bed_single") );
            // The bed keys put the bed kind after the word bed (tag_bb_ss_bed_double,
            // tag_bb_ss_bed_bunk, tag_bb_ss_bed_pet), whatever the word order in the value name. A
            // key therefore cannot be derived mechanically from the TagValue name and has to be
            // written out here.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_BunkBed,            "tag_bb_ss_bed_bunk") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_PetBed,             "tag_bb_ss_bed_pet") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_ScratchingPost,     "tag_bb_ss_scratching_post") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_PetFurniture,       "tag_bb_ss_furniture_pet") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_DeskChair,          "tag_bb_ss_chair_desk") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_DiningChair,        "tag_bb_ss_chair_dining") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_LivingChair,        "tag_bb_ss_chair_living") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_LoveSeat,           "tag_bb_ss_loveseat") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_MiscComfort,        "tag_bb_ss_comfort_misc") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_OutdoorBench,       "tag_bb_ss_bench_outdoor") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_OutdoorChair,       "tag_bb_ss_chair_outdoor") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_OutdoorSeating,      "tag_bb_ss_seating_outdoor") );
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Sofa,               "tag_bb_ss_sofa") );
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Lists build-mode and by-function water values side by side under TagCategory.None. Their
        /// keys add _build or _function to tell twin values apart, e.g. tag_bb_wo_attractors_build
        /// and tag_bb_wo_attractors_function. The category label buycat_water_objects is the same
        /// string that AddFloorPoolStyles produces with nameof(Strings.buycat_water_objects).
        /// </summary>
        public static void AddWaterObjects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.None, "buycat_water_objects");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_BuildMode_Attractors,            "tag_bb_wo_attractors_build"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_ByFunction_Attractors,           "tag_bb_wo_attractors_function"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_BuildMode_FountainDecorations,  "tag_bb_wo_fountain_decorations_build"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_ByFunction_FountainDecorations, "tag_bb_wo_fountain_decorations_function"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_BuildMode_PondItems,             "tag_bb_wo_pond_items"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_BuildMode_PoolObjects,           "tag_bb_wo_pool_objects_build"));
            // The pool object twin takes the suffix _func rather than _function. Keys are passed
            // exactly as written and nothing here normalises them, so the two suffixes are
            // different strings.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_WaterObjects_ByFunction_PoolObjects,          "tag_bb_wo_pool_objects_func"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// A Special category with seven entries: six values whose names contain OTG, and then
        /// BuyCat_CleanPower. Several of its keys also appear elsewhere. tag_bb_appliances,
        /// tag_bb_lights and tag_bb_plumbing are the label keys of AddBuyCatAppliances,
        /// AddBuyCatLights and AddBuyCatPlumbing. tag_bb_mag_misc is a tag key in AddBuyCatRoom,
        /// and tag_bb_ee_activitiy_outdoor is a tag key in AddBuyCatEntertainment.
        /// </summary>
        public static void AddOTGObjects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Special, "tag_bb_otg");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_Appliances,           "tag_bb_appliances" ));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_Crafting,             "tag_bb_crafting"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_Lighting,             "tag_bb_lights"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_Misc,                 "tag_bb_mag_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_OutdoorActivities,    "tag_bb_ee_activitiy_outdoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_OTG_Plumbing,             "tag_bb_plumbing"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_CleanPower,              "tag_bb_clean_power"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Object gameplay effects in TagCategory.None, fourteen entries. They cover bills down and
        /// up, environment score and eco footprint each at plus or minus one or two, and power and
        /// water consumer and producer. The label key bb_tag_gameplay_effects also names the floor,
        /// column, fence, roof and wall effect categories further down, whose tag keys repeat
        /// these. For example, Build_BBGameplayEffect_Object_DecreaseBills here and
        /// Build_BBGameplayEffect_FloorPattern_DecreaseBills there share
        /// bb_tag_gameplay_effects_environment_bills_decrease.
        /// </summary>
        public static void AddGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.None, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_Object_DecreaseBills,             "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_Object_IncreaseBills,             "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus1,    "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus2,    "bb_tag_gameplay_effects_environment_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus1,   "bb_tag_gameplay_effects_environment_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus2,   "bb_tag_gameplay_effects_environment_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus1,        "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus2,        "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus1,       "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus2,       "bb_tag_gameplay_effects_ecofootprint_minus2");
            // The four consumer and producer entries appear only in this object set among the
            // effect categories with ten or more entries. The roof effects take just the two
            // producers, and the pool style category takes one water consumer value.
            category.Add(TagValue.Build_BBGameplayEffect_Object_PowerConsumer,             "bb_tag_gameplay_effects_environment_power_consumer");
            category.Add(TagValue.Build_BBGameplayEffect_Object_PowerProducer,             "bb_tag_gameplay_effects_environment_power_producer");
            category.Add(TagValue.Build_BBGameplayEffect_Object_WaterConsumer,             "bb_tag_gameplay_effects_environment_water_consumer");
            category.Add(TagValue.Build_BBGameplayEffect_Object_WaterProducer,             "bb_tag_gameplay_effects_environment_water_producer");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Four community space venue values plus BuyCat_Community, in TagCategory.Special. This
        /// category sits apart from the much larger venue list in AddBuyCatVenue, which uses
        /// SpecialContent.
        /// </summary>
        public static void AddBuyCatCommunitySpace(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Special, "tag_venue_community_space");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_CommunitySpace_Default,     "tag_venue_community_default"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_CommunitySpace_Garden,      "tag_venue_community_garden"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_CommunitySpace_MakerSpace,  "tag_venue_community_maker_space"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_CommunitySpace_Marketplace, "tag_venue_community_marketplace"));
            // BuyCat_Community takes the generic key tag_misc. The same string is the label key
            // given to the category in AddMiscTags and the tag key of WallPattern_Misc in
            // AddWallPatterns.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Community,                        "tag_misc"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// The longest list here: forty-two venue values in TagCategory.SpecialContent. Keys are
        /// mostly tag_venue_ followed by the lowercased venue name, but not always.
        /// BuyCat_Venue_DoctorClinic pairs with tag_venue_clinic, BuyCat_Venue_ScientistLab with
        /// tag_venue_laboratory, and BuyCat_Venue_RelaxationCenter with tag_venue_relaxation.
        /// </summary>
        public static void AddBuyCatVenue(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.SpecialContent, "tag_venue");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ArtsCenter,                 "tag_venue_arts_center"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Bar,                        "tag_venue_bar"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Beach,                      "tag_venue_beach"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Bluffs,                     "tag_venue_bluffs"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Cafe,                       "tag_venue_cafe"));
            // The _BG variants of cafe, penthouse, restaurant and vet each follow their base
            // value, and their keys add _bg, as in AddLotReq.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Cafe_BG,                    "tag_venue_cafe_bg"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Chalet,                     "tag_venue_chalet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Club,                       "tag_venue_club"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_DoctorClinic,               "tag_venue_clinic"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ForestPark,                 "tag_venue_forest_park"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Gym,                        "tag_venue_gym"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Karaoke,                    "tag_venue_karaoke"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Library,                    "tag_venue_library"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Lounge,                     "tag_venue_lounge"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Museum,                     "tag_venue_museum"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Park,                       "tag_venue_park"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Penthouse,                  "tag_venue_penthouse"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Penthouse_BG,               "tag_venue_penthouse_bg"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_PoliceStation,              "tag_venue_police_station"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Pool,                       "tag_venue_pool"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_RelaxationCenter,           "tag_venue_relaxation"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Reccenter,                  "tag_venue_reccenter"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Restaurant,                 "tag_venue_restaurant"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Restaurant_BG,              "tag_venue_restaurant_bg"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Retail,                     "tag_venue_retail"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Ruins,                      "tag_venue_ruins"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ScientistLab,               "tag_venue_laboratory"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_StarGarden,                 "tag_venue_star_garden"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Vet,                        "tag_venue_vet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Vet_BG,                     "tag_venue_vet_bg"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_UniversityHousing,          "tag_venue_university_housing"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ScienceCommons,             "tag_venue_science_commons"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ArtsCommons,                "tag_venue_arts_commons"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Onsen,                      "tag_venue_onsen"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Wedding,                    "tag_venue_wedding"));
            // The plain auditorium value comes first, followed by three event variants whose keys
            // add the event name to tag_venue_auditorium, e.g. tag_venue_auditorium_career_day.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Auditorium,                 "tag_venue_auditorium"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Auditorium_CareerDay,       "tag_venue_auditorium_career_day"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Auditorium_FormalDance,     "tag_venue_auditorium_formal_dance"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Auditorium_Graduation,      "tag_venue_auditorium_graduation"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_HighSchool,                 "tag_venue_highschool"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_ThriftStore,                "tag_venue_thrift_store"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Venue_Cemetery,                   "tag_venue_cemetery"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Function values in TagCategory.Skill under the label key tag_function, thirty-two
        /// entries. Most keys are tag_function_ plus a lowercase form of the value name, but the
        /// two bed values break that pattern.
        /// </summary>
        public static void AddBuyCatSkill(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Skill, "tag_function");
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Bladder,                "tag_function_bladder"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Energy,                 "tag_function_energy"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Hunger,                 "tag_function_hunger"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Sleep,                  "tag_function_sleep"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Baby,                   "tag_function_baby"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Bath,                   "tag_function_bath"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Shower,                 "tag_function_shower"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Chair,                  "tag_function_chair"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Table,                  "tag_function_table"));
            // Func_Bed and Func_DoubleBed use tag_bb_ss_bed and tag_bb_ss_bed_double instead of
            // tag_function_ keys. These are the same strings AddBuyCatComfort gives BuyCatSS_Bed
            // and BuyCatSS_BedDouble.
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Bed,                    "tag_bb_ss_bed"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_DoubleBed,              "tag_bb_ss_bed_double"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Pot,                    "tag_function_pot"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Vase,                   "tag_function_vase"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Store,                  "tag_function_store"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Pedestal,               "tag_function_pedestal"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Retail,                 "tag_function_retail"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_RetailFridge,           "tag_function_retail_fridge"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_RetailPedestal,         "tag_function_retail_pedestal"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_RetailRegister,         "tag_function_retail_register"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Dining,                 "tag_function_dining"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_DiningChair,            "tag_function_dining_chair"));
            // Value names with several parts are folded into short keys, so
            // Func_Bed_Valid_MonsterUnder_Target becomes tag_function_bed_monster. Searching the
            // keys for the full value name will not find this entry.
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Bed_Valid_MonsterUnder_Target,  "tag_function_bed_monster"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_PetScratchableFurniture, "tag_function_pet_scratchable_furniture"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Scratched_Low,          "tag_function_scratched_low"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Scratched_All,          "tag_function_scratched_all"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Pet_NoRouteUnder,       "tag_function_pet_no_route_under"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Insane_TalkToObjects,   "tag_function_insane_talk_to_objects"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Lightning_CanStrike,    "tag_function_lightning_canstrike"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_NeverReceivesSnow,      "tag_function_never_receives_snow"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_HolidayTradition_Party,  "tag_function_holidaty_tradition_party"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Temperature_Cooler,      "tag_function_temperature_cooler"));
            category.Tags.Add( new TagViewModel(category, TagValue.Func_Temperature_Heater,      "tag_function_temperature_heater"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Build items in TagCategory.Build, twenty-one entries. They cover doors and windows with
        /// curved and size variants, plants split into shrub, flower and tree groups, and single
        /// values for arches, wall attachments, wedding arches, rocks and world objects.
        /// </summary>
        public static void AddBuyCatBuild(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Build, "tag_build");
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Arch,                  "tag_build_arch"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Door,                  "tag_build_door"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_DoorCurved,            "tag_build_door_curved"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_DoorCurvedSmall,       "tag_build_door_curved_small"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_DoorDouble,            "tag_build_door_double"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_DoorSingle,            "tag_build_door_single"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Shrub,                 "tag_build_shrub"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Shrub_Bush,            "tag_build_shrub_bush"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Shrub_Cactus,          "tag_build_shrub_cactus"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Flower,                "tag_build_flower"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Flower_Bush,           "tag_build_flower_bush"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Flower_GroundCover,    "tag_build_flower_groundcover"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Flower_Misc,           "tag_build_flower_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Tree,                  "tag_build_tree"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_WallAttachment,        "tag_build_wall_attachment"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_WeddingArch,           "tag_build_wedding_arch"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Window,                "tag_build_window"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_WindowCurved,          "tag_build_window_curved"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_WindowCurvedSmall,     "tag_build_window_curved_small"));
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Rock,                  "tag_build_rock"));
            // Build_Buy_World_Objects pairs with the shorter key tag_build_world.
            category.Tags.Add( new TagViewModel(category, TagValue.Build_Buy_World_Objects,     "tag_build_world"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Room values in TagCategory.BuyCatMAG, ten entries from bathroom to career.
        /// BuyCatMAG_Study pairs with tag_bb_mag_studyroom.
        /// </summary>
        public static void AddBuyCatRoom(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatMAG, "tag_bb_mag");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Bathroom,          "tag_bb_mag_bathroom"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Bedroom,           "tag_bb_mag_bedroom"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_DiningRoom,        "tag_bb_mag_diningroom"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Kids,              "tag_bb_mag_kids"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Kitchen,           "tag_bb_mag_kitchen"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_LivingRoom,        "tag_bb_mag_livingroom"));
            // tag_bb_mag_misc is also the key for BuyCat_OTG_Misc in AddOTGObjects.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Misc,              "tag_bb_mag_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Outdoor,           "tag_bb_mag_outdoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Study,             "tag_bb_mag_studyroom"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatMAG_Career,            "tag_bb_mag_career"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Decoration values in TagCategory.BuyCatLD, which AddBuyCatLights also uses. Most keys
        /// follow tag_bb_ld_ plus a lowercase form of the value name. The last entries use tag_ld_
        /// and tag_water_objects_ keys instead.
        /// </summary>
        public static void AddBuyCatDeco(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatLD, "tag_bb_deco");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_MirrorWall,         "tag_bb_ld_mirror_wall"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Mirror,             "tag_bb_ld_mirror"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_MirrorFreestanding, "tag_bb_ld_mirror_freestanding"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_WallSculpture,      "tag_bb_ld_wall_sculpture"));
            // BuyCat_Painting has no LD in its name but is listed in this LD category, under the
            // key tag_bb_ld_painting.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Painting,             "tag_bb_ld_painting"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_LawnOrnament,       "tag_bb_ld_lawn_ornament"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Sculpture,          "tag_bb_ld_sculpture"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_WallDecoration,     "tag_bb_ld_wall_decoration"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Fireplace,          "tag_bb_ld_fireplace"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_FountainDecoration, "tag_bb_ld_fountain_decoration"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_FountainEmitter,    "tag_bb_ld_fountain_emitter"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_BathroomAccent,     "tag_bb_ld_bathroom_accent"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_CeilingDecoration,  "tag_bb_ld_ceiling_decoration"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Clutter,            "tag_bb_ld_clutter"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_MiscDecoration,     "tag_bb_ld_misc_decoration"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_KidDecoration,      "tag_bb_ld_kid_decoration"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Awning,             "tag_bb_ld_awning"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_PoolObjects,        "tag_bb_ld_pool"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Rug,                "tag_bb_ld_rug"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_RugManaged,         "tag_bb_ld_rug_managed"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_CurtainBlind,       "tag_bb_ld_curtain_blind"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_WindowTreatment,    "tag_bb_ld_window_treatment"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_Plant,              "tag_bb_ld_plant"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_FountainObjects,    "tag_ld_fountain_objects"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_PoolDecorations,    "tag_ld_pool_decorations"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_PoolObjects,        "tag_water_objects_pool_objects"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Light values in TagCategory.BuyCatLD, seven entries, each key being tag_bb_ld_ plus the
        /// kind of light. The category's label key, tag_bb_lights, is also a tag key in
        /// AddOTGObjects.
        /// </summary>
        public static void AddBuyCatLights(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatLD, "tag_bb_lights");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_CeilingLight,       "tag_bb_ld_ceiling_light"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_WallLight,          "tag_bb_ld_wall_light"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_FloorLamp,          "tag_bb_ld_floor_lamp"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_MiscLight,          "tag_bb_ld_misc_light"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_OutdoorLight,       "tag_bb_ld_outdoor_light"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_TableLamp,          "tag_bb_ld_table_lamp"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatLD_NightLight,         "tag_bb_ld_night_light"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Appliance values in TagCategory.BuyCatPA, sixteen entries covering kitchen, disposal and
        /// pet care items; AddBuyCatPlumbing uses the same TagCategory. Size words move to the end
        /// of some keys: BuyCatPA_LargeAppliance pairs with tag_bb_pa_appliance_large, and
        /// BuyCatPA_MiscSmallAppliance with tag_bb_pa_appliance_misc_small.
        /// </summary>
        public static void AddBuyCatAppliances(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatPA, "tag_bb_appliances");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_CoffeeMaker,        "tag_bb_pa_coffeemaker"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Disposable,         "tag_bb_pa_disposable"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_DisposalIndoor,     "tag_bb_pa_disposal_indoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_DisposalOutdoor,    "tag_bb_pa_disposal_outdoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_LargeAppliance,     "tag_bb_pa_appliance_large"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_SmallAppliance,     "tag_bb_pa_appliance_small"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Microwave,           "tag_bb_pa_microwave"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_MiscAppliance,      "tag_bb_pa_appliance_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_MiscSmallAppliance, "tag_bb_pa_appliance_misc_small"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_OutdoorCooking,     "tag_bb_pa_outdoor_cooking"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Refrigerator,       "tag_bb_pa_refrigerator"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Stove,              "tag_bb_pa_stove"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_StoveHood,          "tag_bb_pa_stove_hood"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_LitterBox,          "tag_bb_pa_litter_box"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_PetCare,            "tag_bb_pa_pet_care"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_PetFood,            "tag_bb_pa_pet_food"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Plumbing values, also in TagCategory.BuyCatPA, eight entries. BuyCatPA_MiscPlumbing uses
        /// the short key tag_bb_pa_misc, without the word plumbing.
        /// </summary>
        public static void AddBuyCatPlumbing(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatPA, "tag_bb_plumbing");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_MiscPlumbing,       "tag_bb_pa_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Shower,             "tag_bb_pa_shower"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Sink,               "tag_bb_pa_sink"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_SinkCounter,        "tag_bb_pa_sink_counter"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_SinkFreestanding,   "tag_bb_pa_sink_freestanding"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Toilet,             "tag_bb_pa_toilet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_Tub,                "tag_bb_pa_tub"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatPA_PublicRestroom,     "tag_bb_pa_public_restroom"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Electronics in TagCategory.BuyCatEE, nine entries; AddBuyCatEntertainment uses the same
        /// TagCategory. Some keys drop or reorder words from the value name:
        /// BuyCatEE_VideoGameConsole pairs with tag_bb_ee_videogame, and BuyCatEE_MiscElectronics
        /// with tag_bb_ee_electronics_misc.
        /// </summary>
        public static void AddBuyCatElectronics(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatEE, "tag_bb_electronics");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Alarm,              "tag_bb_ee_alarm"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Audio,              "tag_bb_ee_audio"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Clock,              "tag_bb_ee_clock"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Computer,           "tag_bb_ee_computer"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_MiscElectronics,    "tag_bb_ee_electronics_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_TV,                 "tag_bb_ee_tv"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_TVSets,             "tag_bb_ee_tv_sets"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_TVStand,            "tag_bb_ee_tv_stand"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_VideoGameConsole,   "tag_bb_ee_videogame"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Entertainment values in TagCategory.BuyCatEE: activity kinds, kid and toddler items, pet
        /// items and single pieces such as basketball, chess and monkey bars. Activity keys put the
        /// word activity before the kind, so BuyCatEE_ActiveActivity pairs with
        /// tag_bb_ee_activity_active.
        /// </summary>
        public static void AddBuyCatEntertainment(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatEE, "tag_bb_entertainment");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_ActiveActivity,    "tag_bb_ee_activity_active"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_CreativeActivity,   "tag_bb_ee_activity_creative"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_KnowledgeActivity,  "tag_bb_ee_activity_knowledge"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_LifeEventActivity,  "tag_bb_ee_activity_life_event"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_KidActivity,        "tag_bb_ee_activity_kid"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_IndoorActivity,     "tag_bb_ee_activity_indoor"));
            // This key string is also given to BuyCat_OTG_OutdoorActivities in AddOTGObjects. The
            // two literals must stay identical for both tags to share one key.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_OutdoorActivity,    "tag_bb_ee_activitiy_outdoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Gardening,          "tag_bb_ee_gardening"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Bar,                "tag_bb_ee_bar"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Basketball,         "tag_bb_ee_basketball"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Chess_Table,        "tag_bb_ee_chess"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_HobbySkill,         "tag_bb_ee_hobby_skill"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_KidFurniture,       "tag_bb_ee_kid_furniture"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_KidToy,             "tag_bb_ee_kid_toy"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Toddlers,           "tag_bb_ee_toddler"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_MiscEntertainment,  "tag_bb_ee_entertainment_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_MiscKids,           "tag_bb_ee_kids_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_MonkeyBars,         "tag_bb_ee_monkeybars"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Party,              "tag_bb_ee_party"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_PetActivityToys,    "tag_bb_ee_pets_activity_toys"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_PetMisc,            "tag_bb_ee_pets_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_PetToys,            "tag_bb_ee_pets_toys"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_PetVet,             "tag_bb_ee_pets_vet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_PetVet,             "tag_bb_ee_pets_vet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatEE_Transportation,     "tag_bb_ee_transportation"));
            // The last two entries take values outside the BuyCatEE_ naming: BuyCat_Easel and
            // BUYCAT_EE_SMALL_BUSINESS. They are placed in this BuyCatEE category all the same.
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCat_Easel,                "tag_bb_easel"));
            category.Tags.Add( new TagViewModel(category, TagValue.BUYCAT_EE_SMALL_BUSINESS,    "tag_bb_ee_small_business"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Storage values in TagCategory.BuyCatSS, six entries. BuyCatSS_MiscStorage takes
        /// tag_bb_ss_misc, the same key AddBuyCatSurfaces uses for BuyCatSS_MiscSurface.
        /// </summary>
        public static void AddBuyCatStorage(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_storage");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Bookshelf,          "tag_bb_ss_bookshelf"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Cabinet,            "tag_bb_ss_cabinet"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Dresser,            "tag_bb_ss_dresser"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Dresser_Clothes,    "tag_bb_ss_dresser_clothes"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_MiscStorage,        "tag_bb_ss_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_PostcardBoard,      "tag_bb_ss_postcard_board"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Surface values in TagCategory.BuyCatSS, fourteen entries. Table keys put the word table
        /// first and then the kind: BuyCatSS_CoffeeTable pairs with tag_bb_ss_table_coffee. Dining
        /// tables add a length, as in BuyCatSS_DiningTableLong and tag_bb_ss_table_dining_long.
        /// </summary>
        public static void AddBuyCatSurfaces(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_surfaces");
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_AccentTable,        "tag_bb_ss_table_accent"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_CoffeeTable,        "tag_bb_ss_table_coffee"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_EndTable,           "tag_bb_ss_table_end"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_HallwayTable,       "tag_bb_ss_table_hallway"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_OutdoorTable,       "tag_bb_ss_table_outdoor"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_DiningTable,        "tag_bb_ss_table_dining"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_DiningTableLong,    "tag_bb_ss_table_dining_long"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_DiningTableShort,   "tag_bb_ss_table_dining_short"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Counter,            "tag_bb_ss_counter"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Desk,               "tag_bb_ss_desk"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_Display,            "tag_bb_ss_display"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_ElementDisplay,     "tag_bb_ss_element_display"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_MiscSurface,        "tag_bb_ss_misc"));
            category.Tags.Add( new TagViewModel(category, TagValue.BuyCatSS_ModularShelving,   "tag_bb_ss_modular_shelving"));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// The only method here that writes its keys with nameof on the Strings class. nameof
        /// yields the member's identifier as a compile-time string, so
        /// nameof(Strings.buycat_water_objects) is buycat_water_objects, the literal
        /// AddWaterObjects passes. The difference is that renaming or removing that Strings member
        /// breaks the build here, while a literal elsewhere still compiles.
        /// </summary>
        public static void AddFloorPoolStyles(this BuyBuildTagsManager tag_manager)
        {
            // TagCategory.FloorPattern is also used for the floor pattern, fence effect and floor
            // effect categories below.
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.FloorPattern, nameof(Strings.buycat_water_objects));
            category.Add(TagValue.Build_PoolStyles,                                                     nameof(Strings.tag_build_pool_styles_build));
            // The two water style values are told apart by the key suffixes _build and _func, the
            // same suffix pair AddWaterObjects uses for its pool object twins.
            category.Add(TagValue.Build_WaterObjects_BuildMode_WaterStyles,                             nameof(Strings.tag_build_water_styles_build));
            category.Add(TagValue.Build_WaterObjects_ByFunction_WaterStyles,                            nameof(Strings.tag_build_water_styles_func));
            // This key is the same string AddGameplayEffects gives
            // Build_BBGameplayEffect_Object_WaterConsumer, so the pool surface and object water
            // consumer values share one key.
            category.Add(TagValue.Build_BBGameplayEffect_PoolSurface_WaterConsumer,                     nameof(Strings.bb_tag_gameplay_effects_environment_water_consumer));
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Floor pattern gameplay effects in TagCategory.FloorPattern, ten entries. They cover
        /// bills down and up, and environment score and eco footprint each at plus or minus one and
        /// two. It has no power or water entries, unlike AddGameplayEffects, but uses the same
        /// label and tag keys.
        /// </summary>
        public static void AddFloorPatternGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.FloorPattern, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_DecreaseBills,                    "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_IncreaseBills,                    "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus1,           "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus2,           "bb_tag_gameplay_effects_environment_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus1,          "bb_tag_gameplay_effects_environment_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus2,          "bb_tag_gameplay_effects_environment_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus1,               "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus2,               "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus1,              "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus2,              "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Column effects with the same ten-entry set and keys as AddFloorPatternGameplayEffects,
        /// but under TagCategory.None rather than FloorPattern. Their value names take a different
        /// form, e.g. Columns_BillsDecrease in place of FloorPattern_DecreaseBills.
        /// </summary>
        public static void AddColumnPatternGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.None, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_BillsDecrease,                         "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_BillsIncrease,                         "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EnvironmentScore_Plus1,                "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EnvironmentScore_Plus2,                "bb_tag_gameplay_effects_environment_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EnvironmentScore_Minus1,               "bb_tag_gameplay_effects_environment_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EnvironmentScore_Minus2,               "bb_tag_gameplay_effects_environment_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EcoFootprint_Plus1,                    "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EcoFootprint_Plus2,                    "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EcoFootprint_Minus1,                   "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Columns_EcoFootprint_Minus2,                   "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Fence effects with the same ten-entry set and keys again, placed in
        /// TagCategory.FloorPattern like the floor pattern effects. Their value names follow the
        /// Fences_BillsDecrease form used by the column values.
        /// </summary>
        public static void AddFencePatternGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.FloorPattern, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_BillsDecrease,                          "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_BillsIncrease,                          "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EnvironmentScore_Plus1,                 "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EnvironmentScore_Plus2,                 "bb_tag_gameplay_effects_environment_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EnvironmentScore_Minus1,                "bb_tag_gameplay_effects_environment_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EnvironmentScore_Minus2,                "bb_tag_gameplay_effects_environment_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EcoFootprint_Plus1,                     "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EcoFootprint_Plus2,                     "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EcoFootprint_Minus1,                    "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_Fences_EcoFootprint_Minus2,                    "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Twelve floor pattern material values in TagCategory.FloorPattern, under tag_floor_ keys
        /// that lowercase and split the value name. For example, FloorPattern_DirtSand pairs with
        /// tag_floor_dirt_sand.
        /// </summary>
        public static void AddFloorPatterns(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.FloorPattern, "tag_floor_patterns");
            category.Add(TagValue.FloorPattern_Carpet,          "tag_floor_carpet");
            category.Add(TagValue.FloorPattern_DirtSand,        "tag_floor_dirt_sand");
            category.Add(TagValue.FloorPattern_Flowers,         "tag_floor_flowers");
            category.Add(TagValue.FloorPattern_Grass,           "tag_floor_grass");
            category.Add(TagValue.FloorPattern_Linoleum,        "tag_floor_linoleum");
            category.Add(TagValue.FloorPattern_Masonry,         "tag_floor_masonry");
            category.Add(TagValue.FloorPattern_Metal,           "tag_floor_metal");
            category.Add(TagValue.FloorPattern_Misc,            "tag_floor_misc");
            category.Add(TagValue.FloorPattern_Outdoor,         "tag_floor_outdoor");
            category.Add(TagValue.FloorPattern_Stone,           "tag_floor_stone");
            category.Add(TagValue.FloorPattern_Tile,            "tag_floor_tile");
            category.Add(TagValue.FloorPattern_Wood,            "tag_floor_wood");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Roof material effects in TagCategory.Build, nine entries: bills down and up, environment
        /// score at plus one, eco footprint at plus or minus one and two, and power and water
        /// producer. This set differs from the ten-entry floor, column, fence and wall effect sets,
        /// though all share the label key bb_tag_gameplay_effects.
        /// </summary>
        public static void AddRoofMaterialEffects (this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.Build, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_DecreaseBills,                    "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_IncreaseBills,                    "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EnvironmentScore_Plus1,           "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Plus1,               "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Plus2,               "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Minus1,              "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Minus2,              "bb_tag_gameplay_effects_ecofootprint_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_PowerProducer,                    "bb_tag_gameplay_effects_environment_power_producer");
            category.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_WaterProducer,                    "bb_tag_gameplay_effects_environment_water_producer");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Five terrain paint values in TagCategory.TerrainPaint, the only method that uses it.
        /// TerrainPaint_All is listed like the others, with its own key tag_terrain_all.
        /// </summary>
        public static void AddTerrainPaints(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.TerrainPaint, "tag_terrain_paints");
            category.Add(TagValue.TerrainPaint_All,             "tag_terrain_all");
            category.Add(TagValue.TerrainPaint_Dirt,            "tag_terrain_dirt");
            category.Add(TagValue.TerrainPaint_Grass,           "tag_terrain_grass");
            category.Add(TagValue.TerrainPaint_Misc,            "tag_terrain_misc");
            category.Add(TagValue.TerrainPaint_Stone,           "tag_terrain_stone");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Wall pattern effects in TagCategory.WallPattern, with the same ten-entry set and keys as
        /// the floor pattern effects. AddWallPatterns uses the same TagCategory.
        /// </summary>
        public static void AddWallPatternEffects(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.WallPattern, "bb_tag_gameplay_effects");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_DecreaseBills,                     "bb_tag_gameplay_effects_environment_bills_decrease");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_IncreaseBills,                     "bb_tag_gameplay_effects_environment_bills_increase");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus1,            "bb_tag_gameplay_effects_environment_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus2,            "bb_tag_gameplay_effects_environment_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus1,           "bb_tag_gameplay_effects_environment_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus2,           "bb_tag_gameplay_effects_environment_minus2");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus1,                "bb_tag_gameplay_effects_ecofootprint_plus1");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus2,                "bb_tag_gameplay_effects_ecofootprint_plus2");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus1,               "bb_tag_gameplay_effects_ecofootprint_minus1");
            category.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus2,               "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Eight wall pattern values in TagCategory.WallPattern. Unlike the floor keys, these drop
        /// any prefix and use bare words such as tag_paint and tag_tile. WallPattern_RockAndStone
        /// pairs with tag_rock_stone.
        /// </summary>
        public static void AddWallPatterns(this BuyBuildTagsManager tag_manager)
        {
            TagEditorCategory category = new TagEditorCategory(tag_manager, TagCategory.WallPattern, "tag_wall_patterns");
            category.Add(TagValue.WallPattern_Masonry,          "tag_masonry");
            category.Add(TagValue.WallPattern_Misc,             "tag_misc");
            category.Add(TagValue.WallPattern_Paint,            "tag_paint");
            category.Add(TagValue.WallPattern_Paneling,         "tag_paneling");
            category.Add(TagValue.WallPattern_RockAndStone,     "tag_rock_stone");
            category.Add(TagValue.WallPattern_Siding,           "tag_siding");
            category.Add(TagValue.WallPattern_Tile,             "tag_tile");
            category.Add(TagValue.WallPattern_Wallpaper,        "tag_wallpaper");
            tag_manager.Categories.Add(category);
        }

        /// <summary>
        /// Adds a TagEditorOtherCategory with TagCategory.None and the label key tag_misc. It is
        /// the only method that does not build a plain TagEditorCategory, and the only one that
        /// puts no tags into its category before attaching it.
        /// </summary>
        public static void AddMiscTags(this BuyBuildTagsManager tag_manager)
        {
            TagEditorOtherCategory other = new TagEditorOtherCategory(tag_manager, TagCategory.None, "tag_misc");
            tag_manager.Categories.Add(other);
        }
    }
}

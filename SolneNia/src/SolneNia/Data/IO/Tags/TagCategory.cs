/*
 * Names tag categories, all stored as uint; after None the values start at 64, and 67 and 115 have
 * no member.
 */
namespace SolneNia.Data.IO.Tags
{
  /// <summary>
  /// Casting an unlisted number such as 67 still yields a TagCategory value, only without a name.
  /// </summary>
  public enum TagCategory : uint
  {
    /// <summary>
    /// None is 0, so it is also the default of any unset TagCategory field.
    /// </summary>
    None = 0,
    Mood = 64,
    Color = 65,
    Style = 66,
    AgeAppropriate = 68,
    Archetype = 69,
    OutfitCategory = 70,
    Skill = 71,
    EyeColor = 72,
    Persona = 73,
    Special = 74,
    HairColor = 75,
    ColorPalette = 76,
    Hair = 77,
    FacialHair = 78,
    Hat = 79,
    FaceMakeup = 80,
    Top = 81,
    Bottom = 82,
    FullBody = 83,
    Shoes = 84,
    BottomAccessory = 85,
    BuyCatEE = 86,
    BuyCatPA = 87,
    BuyCatLD = 88,
    BuyCatSS = 89,
    BuyCatVO = 90,
    Uniform = 91,
    Accessories = 92,
    BuyCatMAG = 93,
    FloorPattern = 94,
    WallPattern = 95,
    Fabric = 96,
    Build = 97,
    Pattern = 98,
    HairLength = 99,
    HairTexture = 100,
    TraitGroup = 101,
    SkinHue = 102,
    Reward = 103,
    TerrainPaint = 104,
    EyebrowThickness = 105,
    EyebrowShape = 106,
    Ensemble = 107,
    SkintoneType = 108,
    Occult = 109,
    SkintoneBlend = 110,
    GenderAppropriate = 111,
    NudePart = 112,
    FaceDetail = 113,
    VampireArchetype = 114,
    /// <summary>
    /// AcneLevel is 132 although declared between 114 and 116, so here declaration order and value
    /// order differ; Lesson takes 133.
    /// </summary>
    AcneLevel = 132,
    Ears = 116,
    Breed = 117,
    Tail = 118,
    Fur = 119,
    DogSize = 120,
    BreedGroup = 121,
    NoseColor = 122,
    WorldLog = 123,
    CoatPattern = 124,
    FurLength = 125,
    AppearanceModifier = 126,
    SpecialContent = 127,
    Fashion = 128,
    GrowthLevel = 129,
    GrowthType = 130,
    SkinValue = 131,
    Lesson = 133,
    CASCategory = 134,
    HornColor = 135,
    HoofColor = 136,
    AtPo_TrainSpot = 137,
    // Unverified: no file of the tree gives this category's number; it takes the next free one.
    Recolorizable = 138,
  }
}

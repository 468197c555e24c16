/*
 * Names numeric object tags, grouped by prefix such as Skill, Ambience, Misc, MoodRelief,
 * CraftingQuality and Motive rather than by number, so declaration order says little about value
 * order.
 */
namespace SolneNia.Data.IO.Tags
{
  /// <summary>
  /// The uint base is needed because several values, such as SkillFabrication at 127021 and
  /// EcoFootprint_Negative at 67624, exceed 65535 and would not fit a ushort.
  /// </summary>
  public enum ObjectTooltipTag : uint
  {
    SkillCooking = 713,
    /// <summary>
    /// The Ambience members take 732 through 743, one each in declaration order, with no gaps.
    /// </summary>
    AmbienceAngry = 732,
    AmbienceBored = 733,
    AmbienceConfident = 734,
    AmbienceEmbarrassed = 735,
    AmbienceEnergized = 736,
    AmbienceFlirty = 737,
    AmbienceFocused = 738,
    AmbienceHappy = 739,
    AmbienceImaginative = 740,
    AmbiencePlayful = 741,
    AmbienceSad = 742,
    AmbienceTense = 743,
    /// <summary>
    /// Misc values are scattered: MiscUnbreakable is 731, just below the Ambience run, and
    /// MiscToddlerOnly is 1667 though declared after 2961.
    /// </summary>
    MiscUnbreakable = 731,
    MiscUncomfortable = 747,
    MiscChildrenOnly = 783,
    MiscComfort = 784,
    MiscPetsOnly = 2025,
    MiscDogsOnly = 2026,
    MiscCatsOnly = 2027,
    MiscUncomfortableForAdults = 940,
    MiscReliablility = 907,
    MiscWerewolfOnlyDoor = 2783,
    MiscNewbornOnly = 2927,
    MiscInfantOnly = 2958,
    MiscChildrenToddlerOnly = 2959,
    MiscChildrenToddlerInfantOnly = 2960,
    MiscToddlerInfantOnly = 2961,
    MiscToddlerOnly = 1667,
    SkillGuitar = 727,
    SkillPiano = 724,
    SkillPipeOrgan = 40978,
    SkillViolin = 725,
    SkillSinging = 55434,
    SkillDJ = 24614,
    SkillDance = 24615,
    SkillActing = 61637,
    SkillComedy = 726,
    MoodReliefAngry = 710,
    MoodReliefBored = 711,
    MoodReliefEmbarrassed = 712,
    MoodReliefSad = 709,
    MoodReliefStress = 707,
    MoodReliefUncomfortable = 708,
    SkillFabrication = 127021,
    SkillFishing = 127022,
    SkillKnitting = 127018,
    SkillBowling = 127015,
    SkillCrossStitch = 127019,
    SkillHandiness = 719,
    SkillResearchDebate = 2269,
    SkillRobotics = 2270,
    SkillWriting = 723,
    SkillLogic = 721,
    SkillRocketScience = 720,
    SkillCreativity = 927,
    SkillMental = 928,
    SkillMotor = 929,
    SkillSocial = 930,
    SkillParenting = 2962,
    SkillVampireLore = 2963,
    SkillEntrepreneur = 2964,
    SkillPsychic = 8212,
    PowerProducer = 2397,
    PowerConsumer = 2398,
    WaterProducer = 2399,
    WaterConsumer = 2400,
    SkillArchaeology = 45110,
    SkillNectarMaking = 2997,
    SkillJumping = 2998,
    SkillAgility = 2999,
    SkillEquestrian = 3000,
    SkillMediaProduction = 127023,
    SkillMedium = 127025,
    SkillWoohoo = 730,
    SkillCharisma = 729,
    SkillGardening = 728,
    SkillPainting = 718,
    SkillFlowerArranging = 2115,
    SkillBartending = 717,
    SkillProgramming = 715,
    SkillFitness = 716,
    SkillWellness = 18459,
    SkillVideoGaming = 714,
    SkillVet = 2024,
    SkillImagination = 1669,
    SkillMischief = 722,
    SkillThinking = 1671,
    SkillMovement = 1668,
    SkillCommunication = 1670,
    SkillDogTraining = 2023,
    SkillPotty = 1672,
    EcoFootprint_Negative = 67624,
    EcoFootprint_Positive = 67623,
    /// <summary>
    /// These four CraftingQuality values run 703 to 706; the later CraftingQuality members use the
    /// 127014 to 127024 range.
    /// </summary>
    CraftingQualityCooking = 703,
    CraftingQualityDrinks = 704,
    CraftingQualityPainting = 705,
    CraftingQualityCarpentry = 706,
    OffTheGrid = 2207,
    ColumnHeightRestricted = 2238,
    LowFireResistance = 2391,
    HighFireResistance = 2392,
    LowWaterResistance = 2393,
    HighWaterResistance = 2394,
    CraftingQualityFlower = 127014,
    CraftingQualityRobotics = 127024,
    CraftingQualityCandle = 127017,
    CraftingQualityCrossStitch = 127020,
    /// <summary>
    /// FabricationSkill (127016) and SkillFabrication (127021) are distinct members, as are
    /// EP02_SkillDance (3001) and SkillDance (24615); matching one never matches the other.
    /// </summary>
    FabricationSkill = 127016,
    EP02_SkillDance = 3001,
    SkillGemology = 3062,
    SkillSkiing = 2965,
    SkillSnowboarding = 2966,

    EP17_Heirloom = 3166,
    EP18_SkillPottery = 3208,
    EP18_SkillTattooing = 3209,
    /// <summary>
    /// The EP09_ pair (2421, 2422) differs from the unprefixed EcoFootprint pair (67623, 67624); in
    /// both, Negative is one above Positive.
    /// </summary>
    EP09_EcoFootprint_Positive = 2421,
    EP09_EcoFootprint_Negative = 2422,

    EnvironmentScoreNegative = 2389,
    EnvironmentScorePositive = 2390,

    /// <summary>
    /// Bills at 2395 and 2396 continue straight into the Power and Water producer and consumer
    /// values 2397 to 2400.
    /// </summary>
    BillsIncrease = 2395,
    BillsDecrease = 2396,
    /// <summary>
    /// Motive values 697 to 702 are declared out of order, with Hunger at 702 first and Hygiene at
    /// 697 second last.
    /// </summary>
    MotiveHunger = 702,
    MotiveBladder = 701,
    MotiveEnergy = 698,
    MotiveFun = 699,
    MotiveHygiene = 697,
    MotiveSocial = 700
  }
}

/*
 * Gives names to 32-bit tag numbers, grouped by name prefix: ambience, crafting quality, misc,
 * mood relief, motive and skill. Members are listed alphabetically within each group, not by
 * value. Most values fall between 697 and 940.
 */
using System;

namespace SolneNia.Data.IO.Tags
{
	public enum ObjectTooltipTag : UInt32
	{
		/// <summary>
		/// The twelve ambience values run consecutively from 732 to 743 in listed order.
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
		CraftingQualityCarpentry = 706,
		CraftingQualityCooking = 703,
		CraftingQualityDrinks = 704,
		CraftingQualityPainting = 705,
		MiscChildrenOnly = 783,
		MiscComfort = 784,
		MiscReliablility = 907,
		MiscUnbreakable = 731,
		MiscUncomfortable = 747,
		MiscUncomfortableForAdults = 940,
		MoodReliefAngry = 710,
		MoodReliefBored = 711,
		MoodReliefEmbarrassed = 712,
		MoodReliefSad = 709,
		MoodReliefStress = 707,
		MoodReliefUncomfortable = 708,
		MotiveBladder = 701,
		MotiveEnergy = 698,
		MotiveFun = 699,
		MotiveHunger = 702,
		MotiveHygiene = 697,
		MotiveSocial = 700,
		SkillBartending = 717,
		SkillCharisma = 729,
		SkillComedy = 726,
		SkillCooking = 713,
		SkillCreativity = 927,
		/// <summary>
		/// Dance, DJ, Psychic and Wellness lie far above the 697–940 range the rest share.
		/// </summary>
		SkillDance = 24616,
		SkillDJ = 24615,
		SkillFitness = 716,
		SkillGardening = 728,
		SkillGuitar = 727,
		SkillHandiness = 719,
		SkillLogic = 721,
		SkillMental = 928,
		SkillMischief = 722,
		SkillMotor = 929,
		SkillPainting = 718,
		SkillPiano = 724,
		SkillProgramming = 715,
		SkillPsychic = 8212,
		SkillRocketScience = 720,
		SkillSocial = 930,
		SkillVideoGaming = 714,
		SkillViolin = 725,
		SkillWellness = 18459,
		SkillWoohoo = 730,
		SkillWriting = 723
	}
}

/*
 * Gives names to 32-bit category numbers, listed alphabetically rather than by value. The 49
 * values fill 64 through 112 with no gaps and no repeats, so each number in that range has exactly
 * one name.
 */
using System;

namespace SolneNia.Data.IO.Tags
{
	public enum TagCategory : UInt32
	{
		Accessories = 92,

		AgeAppropriate = 68,

		Archetype = 69,

		Bottom = 82,

		BottomAccessory = 85,

		Build = 97,

		/// <summary>
		/// The six BuyCat values are 86 to 90 plus 93, not one run.
		/// </summary>
		BuyCatEE = 86,

		BuyCatLD = 88,

		BuyCatMAG = 93,

		BuyCatPA = 87,

		BuyCatSS = 89,

		BuyCatVO = 90,

		Color = 65,

		ColorPalette = 76,

		Ensemble = 107,

		EyebrowShape = 106,
		EyebrowThickness = 105,

		EyeColor = 72,

		Fabric = 96,

		FaceMakeup = 80,

		FacialHair = 78,

		FloorPattern = 94,

		FullBody = 83,

		GenderAppropriate = 111,

		Hair = 77,

		HairColor = 75,

		HairLength = 99,

		HairTexture = 100,

		Hat = 79,

		Mood = 64,

		NudePart = 112,

		Occult = 109,

		OutfitCategory = 70,

		Pattern = 98,

		Persona = 73,

		Reward = 103,

		Shoes = 84,

		Skill = 71,

		SkinHue = 102,

		SkintoneBlend = 110,

		SkintoneType = 108,

		Special = 74,

		Style = 66,

		TerrainPaint = 104,

		Theme = 67,

		Top = 81,

		TraitGroup = 101,

		Uniform = 91,

		WallPattern = 95
	}
}

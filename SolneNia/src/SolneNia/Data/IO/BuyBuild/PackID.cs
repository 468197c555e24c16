namespace SolneNia.Data.IO.BuyBuild
{
	/// <summary>
	/// Stored as a 16-bit value; BaseGame is zero, so an unset field reads as base game.
	/// </summary>
	public enum PackID : short
	{
		BaseGame = 0,

		SP01_LuxuryParty = 1,
		GP01_OutdoorRetreat = 2,
		EP01_GetToWork = 3,
		SP02_PerfectPatio = 4,
		FP01_HolidayCelebration = 5,
		GP02_SpaDay = 6,
		SP03_CoolKitchen = 7,
		SP04_Spooky = 8,
		EP02_GetTogether = 9,
		GP03_DineOut = 10,
		SP05_MovieHangout = 11,
		SP06_RomanticGarden = 12,
		SP07_KidsRoom = 13,
		SP08_Backyard = 14,

		// The values below are unverified: they follow on from the last known value, and no
		// file in the tree gives their number.
		SP18_Paranormal = 15,
		SP46_HomeChefHustle = 16,
		SP49_CrystalCreations = 17,
	}
}

namespace SolneNia.Data.IO.CAS
{
	/// <summary>
	/// Numbers are stored codes from 0 to 57; None is zero, and new entries must not reuse a
	/// number.
	/// </summary>
	public enum BodyType
	{
		None = 0,
		Hat = 1,
		Hair = 2,
		Head = 3,
		Face = 4,
		FullBody = 5,
		UpperBody = 6,
		LowerBody = 7,
		Shoes = 8,
		Accessories = 9,
		Earrings = 10,
		Glasses = 11,
		Necklace = 12,
		Gloves = 13,
		WristLeft = 14,
		WristRight = 15,
		LipRingLeft = 16,
		LipRingRight = 17,
		NoseRingLeft = 18,
		NoseRingRight = 19,
		BrowRingLeft = 20,
		BrowRingRight = 21,
		IndexFingerLeft = 22,
		IndexFingerRight = 23,
		RingFingerLeft = 24,
		RingFingerRight = 25,
		MiddleFingerLeft = 26,
		MiddleFingerRight = 27,
		FacialHair = 28,
		Lipstick = 29,
		Eyeshadow = 30,
		Eyeliner = 31,
		Blush = 32,
		Facepaint = 33,
		Eyebrows = 34,
		Eyecolor = 35,
		Socks = 36,
		MaskDetail = 37,
		SkinDetailCreaseForehead = 38,
		SkinDetailFreckles = 39,
		SkinDetailDimpleLeft = 40,
		SkinDetailDimpleRight = 41,
		/// <summary>
		/// Numbering is by code, not by grouping, so Tights sits between the mole entries.
		/// </summary>
		Tights = 42,
		SkinDetailMoleLipLeft = 43,
		SkinDetailMoleLipRight = 44,
		TattooArmLowerLeft = 45,
		TattooArmUpperLeft = 46,
		TattooArmLowerRight = 47,
		TattooArmUpperRight = 48,
		TattooLegLeft = 49,
		TattooLegRight = 50,
		TattooTorsoBackLower = 51,
		TattooTorsoBackUpper = 52,
		TattooTorsoFrontLower = 53,
		TattooTorsoFrontUpper = 54,
		SkinDetailMoleCheekLeft = 55,
		SkinDetailMoleCheekRight = 56,
		SkinDetailCreaseMouth = 57,
		// Unverified: no file of the tree gives this code; it takes the next free number.
		TattooHead = 58,
	}
}

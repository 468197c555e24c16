namespace SolneNia.Data.IO.CAS.Geometry
{
	/// <summary>
	/// Region numbers are stored codes; Max marks the end of the range, not a real region.
	/// </summary>
	public enum CASPartRegion
	{
		[System.ComponentModel.Description("'Base' sub-part by definition does not compete with any other subparts of other parts and is always shown.")]
		Base = 0,
		Ankle = 1,
		Calf = 2,
		Knee = 3,
		LeftHand = 4,
		LeftWrist = 5,
		LeftBicep = 6,
		BeltLow = 7,
		BeltHigh = 8,
		HairHatA = 9,
		HairHatB = 10,
		HairHatC = 11,
		HairHatD = 12,
		Neck = 13,
		Chest = 14,
		Stomach = 15,
		RightHand = 16,
		RightWrist = 17,
		RightBicep = 18,
		[System.ComponentModel.Description("Controls hiding dropshadow for necklaces")]
		NecklaceShadow = 19,
		// Unverified: the value of Necklace is known nowhere in the tree; it follows the last region.
		Necklace = 20,
		/// <summary>
		/// Count of regions 0 to 20; keep it last if regions are added.
		/// </summary>
		Max = 21,
	}
}

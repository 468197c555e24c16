/*
 * Each shadow level adds 0x00010000 to its detail level, so ShadowLowDetail 0x00010002 is
 * LowDetail 2 plus that bit.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public enum ObjectLODID
	{
		HighDetail = 0x0,
		MediumDetail = 0x1,
		LowDetail = 0x2,
		VeryLowDetail = 0x3,
		ShadowHighDetail = 0x00010000,
		ShadowMediumDetail = 0x00010001,
		ShadowLowDetail = 0x00010002,
		ShadowVeryLowDetail = 0x00010003,
	}
}

/*
 * Sizes run from 0 to 4 in ascending order; MAX at 5 is one past the largest.
 */
namespace SolneNia.Data.IO.Images
{
	public enum ThumbnailSize
	{
		SMALL = 0x00000000,
		MEDIUM = 0x00000001,
		LARGE = 0x00000002,
		EXTRALARGE = 0x00000003,
		ENORMOUS = 0x00000004,
		MAX = 0x00000005
	}
}

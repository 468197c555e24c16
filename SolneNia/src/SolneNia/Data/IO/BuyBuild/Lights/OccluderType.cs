/*
 * Occluder shapes: a disc is stored as 0 and a rectangle as 1.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	public enum OccluderType
	{
		Disc = 0,
		Rectangle = 1
	}
}

/*
 * Tags a model level of detail as none, portal or door.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public enum ModelLODFlags
	{
		None = 0,
		Portal = 1,
		Door = 2,
	}
}

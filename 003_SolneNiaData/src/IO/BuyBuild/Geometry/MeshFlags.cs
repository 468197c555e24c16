using System;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	/// <summary>
	/// Each member is one bit of a uint, so several can be combined in one value.
	/// </summary>
	[Flags]
	public enum MeshFlags : uint
	{
		BasinInterior = 1 << 0,
		HDExteriorLit = 1 << 1,
		PortalSide = 1 << 2,
		DropShadow = 1 << 3,
		ShadowCaster = 1 << 4,
		Foundation = 1 << 5,
		Pickable = 1 << 6,
	}
}

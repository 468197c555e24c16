/*
 * Mesh flags, each a single bit of a uint, with bits 0 to 23 named and bits 24 to 31 left without
 * a member; combine them with OR, for example ShadowCaster|Pickable is 0x10|0x40 = 0x50.
 */
using System;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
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
		F80 = 1 << 7,
		F100 = 1 << 8,
		F200 = 1 << 9,
		F400 = 1 << 10,
		F800 = 1 << 11,
		F1000 = 1 << 12,
		F2000 = 1 << 13,
		ExtraBoundingBox = 1 << 14,
		F8000 = 1 << 15,
		F10000 = 1 << 16,
		F20000 = 1 << 17,
		F40000 = 1 << 18,
		F80000 = 1 << 19,
		F100000 = 1 << 20,
		F200000 = 1 << 21,
		F400000 = 1 << 22,
		F800000 = 1 << 23,
	}
}

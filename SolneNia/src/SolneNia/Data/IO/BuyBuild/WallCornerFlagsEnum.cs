/*
 * Wall corner flags occupy bits 4 to 7; bits 0 to 3 have no member.
 */
using System;

namespace SolneNia.Data.IO.BuyBuild
{
	[Flags]
	public enum WallCornerFlagsEnum
	{
		RightSide = 1 << 4,
		LeftSide = 1 << 5,
		BothSides = 1 << 6,
		BumpSpec = 1 << 7,
	}
}

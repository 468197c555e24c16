/*
 * Placement flags for objects, one per bit across all 32 bits of an int. They are combined with
 * OR, so Ceiling|Roof gives 8|64 = 72, and there is no spare bit left for a new flag.
 */
using System;

namespace SolneNia.Data.IO.BuyBuild
{
	[Flags]
	public enum ObjectFlagsEnum
	{
		CenterOnWall = 1 << 0,
		EdgeAgainstWall = 1 << 1,
		AdjustHeightOnWall = 1 << 2,

		Ceiling = 1 << 3,

		ImmovableByUser = 1 << 4,
		Diagonal = 1 << 5,

		Roof = 1 << 6,

		RequiresFence = 1 << 7,

		ShowObjectIfWallDown = 1 << 8,
		SlottedToFence = 1 << 9,

		RequiresSlot = 1 << 10,

		AllowedOnSlope = 1 << 11,
		RepeatPlacement = 1 << 12,

		NonDeleteable = 1 << 13,

		NonInventoryable = 1 << 14,

		NonAbandonable = 1 << 15,

		RequiresTerrain = 1 << 16,

		EncourageIndoor = 1 << 17,
		EncourageOutdoor = 1 << 18,

		NonDeletableByUser = 1 << 19,
		NonInventoryableByUser = 1 << 20,

		RequiresWaterSurface = 1 << 21,

		AllowedInFountain = 1 << 22,

		GroundedAgainstWall = 1 << 23,

		NotBlueprintable = 1 << 24,

		IsHuman = 1 << 25,

		AllowedOnWaterSurface = 1 << 26,
		AllowedInPool = 1 << 27,
		OnWallTop = 1 << 28,
		/// <summary>
		/// The last three bits, in the order PlacementFlags exposes them; WallOptional is the sign
		/// bit of the signed int.
		/// </summary>
		ForceDesignable = 1 << 29,
		AlwaysBlueprintable = 1 << 30,
		/// <summary>
		/// Any value with this flag set is negative, so test flags with &amp; or HasFlag rather
		/// than by comparing against zero.
		/// </summary>
		WallOptional = 1 << 31
	}
}

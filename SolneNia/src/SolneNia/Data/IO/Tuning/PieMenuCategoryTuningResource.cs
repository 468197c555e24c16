/*
 * Tuning resource subclass whose parameterless constructor supplies a ResourceKey of its own Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class PieMenuCategoryTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x03E9D964;

		public PieMenuCategoryTuningResource(IResourceKey key) : base(key)
		{
		}

		public PieMenuCategoryTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

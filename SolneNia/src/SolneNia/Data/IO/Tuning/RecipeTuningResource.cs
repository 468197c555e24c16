/*
 * Tuning resource subclass whose default constructor creates a ResourceKey from its static Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class RecipeTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xEB97F823;

		public RecipeTuningResource(IResourceKey key) : base(key)
		{
		}

		public RecipeTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

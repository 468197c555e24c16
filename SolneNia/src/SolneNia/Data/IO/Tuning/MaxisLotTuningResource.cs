/*
 * Declares a tuning resource class keyed by its own Type when no key is supplied.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class MaxisLotTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x03666059;

		public MaxisLotTuningResource(IResourceKey key) : base(key)
		{
		}

		public MaxisLotTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

/*
 * Tuning resource subclass; the default constructor chains to the keyed one with this Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class LotTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xD8800D66;

		public LotTuningResource(IResourceKey key) : base(key)
		{
		}

		public LotTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

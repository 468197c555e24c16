/*
 * Tuning resource subclass whose default constructor keys itself with its own Type constant.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class EnsembleTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xB9881120;

		public EnsembleTuningResource(IResourceKey key) : base(key)
		{
		}

		public EnsembleTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

/*
 * Tuning resource subclass; the parameterless constructor creates a ResourceKey from the static
 * Type value.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;
	public class DramaNodeTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x2553F435;

		public DramaNodeTuningResource(IResourceKey key) : base(key)
		{
		}

		public DramaNodeTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

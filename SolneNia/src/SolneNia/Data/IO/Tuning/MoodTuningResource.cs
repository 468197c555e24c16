/*
 * Tuning resource subclass whose parameterless constructor builds its key from the static Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class MoodTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xBA7B60B8;

		public MoodTuningResource(IResourceKey key) : base(key)
		{
		}

		public MoodTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

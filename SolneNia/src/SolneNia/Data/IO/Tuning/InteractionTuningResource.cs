/*
 * Tuning resource subclass whose own Type field, hiding the base one, seeds its default key.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class InteractionTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xE882D22F;

		public InteractionTuningResource(IResourceKey key) : base(key)
		{
		}

		public InteractionTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

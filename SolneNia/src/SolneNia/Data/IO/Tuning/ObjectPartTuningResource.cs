/*
 * Tuning resource subclass whose default key comes from its static Type, which hides the base one.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class ObjectPartTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x7147A350;

		public ObjectPartTuningResource(IResourceKey key) : base(key)
		{
		}

		public ObjectPartTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

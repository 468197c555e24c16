/*
 * Tuning resource subclass; without a key, it chains to the base with its Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class ObjectTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xB61DE6B4;

		public ObjectTuningResource(IResourceKey key) : base(key)
		{
		}

		public ObjectTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

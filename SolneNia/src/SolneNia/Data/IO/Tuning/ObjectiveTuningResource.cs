/*
 * Declares a tuning resource class whose default key is built from its own static Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class ObjectiveTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x0069453E;

		public ObjectiveTuningResource(IResourceKey key) : base(key)
		{
		}

		public ObjectiveTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

/*
 * Declares a tuning resource class whose parameterless constructor passes a ResourceKey of its
 * Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class ObjectStateTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x5B02819E;

		public ObjectStateTuningResource(IResourceKey key) : base(key)
		{
		}

		public ObjectStateTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

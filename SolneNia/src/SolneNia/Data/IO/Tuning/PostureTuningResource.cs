/*
 * Declares a tuning resource class; its default constructor keys it with its Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class PostureTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xAD6FDF1F;

		public PostureTuningResource(IResourceKey key) : base(key)
		{
		}

		public PostureTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

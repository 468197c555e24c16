/*
 * Declares a tuning resource class; without a key, it builds a ResourceKey from its static Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class GameRulesetTuningResource : TuningResourceBase
	{
		public static new uint Type = 0xE1477E18;

		public GameRulesetTuningResource(IResourceKey key) : base(key)
		{
		}

		public GameRulesetTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

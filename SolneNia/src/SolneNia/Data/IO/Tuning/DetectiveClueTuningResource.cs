/*
 * Declares a tuning resource class whose default key uses its own Type, which hides the base Type.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;
	public class DetectiveClueTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x537449F6;

		public DetectiveClueTuningResource(IResourceKey key) : base(key)
		{
		}

		public DetectiveClueTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

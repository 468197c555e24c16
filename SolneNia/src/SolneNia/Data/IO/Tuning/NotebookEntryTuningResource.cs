/*
 * Declares a tuning resource class; the default constructor wraps its own Type in a ResourceKey.
 */
namespace SolneNia.Data.IO.Tuning
{
	using System;
	using Core;

	public class NotebookEntryTuningResource : TuningResourceBase
	{
		public static new uint Type = 0x9902FA76;

		public NotebookEntryTuningResource(IResourceKey key) : base(key)
		{
		}

		public NotebookEntryTuningResource() : this(new ResourceKey(Type))
		{
		}
	}
}

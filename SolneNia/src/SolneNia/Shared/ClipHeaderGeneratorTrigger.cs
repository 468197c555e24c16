/*
 * Before a package is saved, each clip with a related header of the expected type is written to
 * memory, those bytes are read back as the header, and the header's channels are trimmed to one
 * target.
 */
using System.IO;
using System.Linq;
using BRADATO;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Shared;

public class ClipHeaderGeneratorTrigger : IPackageTrigger
{
	public PackageTriggerCondition Condition => PackageTriggerCondition.BeforeSave;

	public int Priority => 1;

	public void Execute(PackageTriggerContext ctx)
	{
		foreach (var clip in ctx.PackageProvider.All<ClipResource>()
			.Where(clip => clip.Key.Type == ClipResource.Type)
			.Select(clip => new { clip, header = ctx.PackageProvider.FindRelated<ClipHeaderResource>(clip) })
			.Where(a => a.header != null && a.header.Key.Type == ClipHeaderResource.Type)
			.Select(a => new { a.clip, a.header }))
		{
			using (var ms = new MemoryStream())
			{
				clip.clip.Write(ms);
				// Rewind so the header parses the clip bytes from the start, not from the end of
				// the stream.
				ms.Position = 0;
				clip.header.Read(ms);
				// Matches are copied out before the clear, so a header with no match ends with no
				// channels.
				var channels = clip.header.Clip.Channels.Where(x => x.Target == 720414894).ToArray();
				clip.header.Clip.Channels.Clear();
				if (channels.Any())
				{
					foreach (var c in channels)
					{
						clip.header.Clip.Channels.Add(c);
					}
				}
			}
		}
	}
}

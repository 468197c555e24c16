/*
 * Sets the AllowForRandom part flag on every CAS part resource in a package that does not have it
 * yet, and reports whether any part needed the change.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
	public class AllowForRandomCheatCode : BatchResourceEditor
	{
		public override string TitleText => "BatchFix_AllowForRandomCheatCode";

		public override IEnumerable<uint> ResourceTypes => new[]
		{
			CASPartResource.Type
		};

		public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
		{
			var table = resource_handles.Select(r => new
			{
				Resource = r,
				Data = p.FetchResource<CASPartResource>(r)
			})
				.Where(a => !a.Data.PartFlags.AllowForRandom)
				.Select(a => a.Data);

			// The package needs saving only when at least one fetched part lacks the flag.
			needs_modification = table.Any();
			foreach (var c in table)
			{
				c.PartFlags.AllowForRandom = true;
			}
		}
	}
}

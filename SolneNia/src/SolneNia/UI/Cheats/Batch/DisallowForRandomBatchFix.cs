using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
	/// <summary>
	/// Keeps every CAS part in the package away from randomly generated characters: the
	/// counterpart of AllowForRandomCheatCode, clearing the flag it sets.
	/// </summary>
	public class DisallowForRandomBatchFix : BatchResourceEditor
	{
		public override string TitleText => "BatchFix_DisallowForRandomBatchFix";

		public override IEnumerable<uint> ResourceTypes => new[]
		{
			CASPartResource.Type
		};

		public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
		{
			var table = resource_handles.Select(r => p.FetchResource<CASPartResource>(r))
				.Where(c => c.PartFlags.AllowForRandom)
				.ToArray();

			// Stays false when no part has the flag, leaving the package unchanged.
			needs_modification = table.Any();
			foreach (var c in table)
			{
				c.PartFlags.AllowForRandom = false;
			}
		}
	}
}

using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// Hides custom CAS parts from aliens alone (the other occults keep them), as
    /// NoCCForOccultsBatchFix hides them from every occult.
    /// </summary>
    public class NoCCForAliensBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_DisallowCC_Aliens";

        public override IEnumerable<uint> ResourceTypes { get { yield return (uint)Core.ResourceTypes.CASP; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            var data = ctx.ResourceHandles
                .Select(r => ctx.Package.FetchResource<CASPartResource>(r))
                .Where(c => !c.IsEAInstance() && (!c.HideForOccultFlags.Alien || c.Tags.Any(x => x.TagValue == TagValue.Occult_Alien)))
                .ToArray();

            ctx.Modified = data.Any();
            foreach (var c in data)
            {
                // Raises the version to at least 0x2A, never lowering a newer one.
                if (c.Version < 0x2A)
                    c.Version = 0x2A;
                c.HideForOccultFlags.Alien = true;

                // The alien tag goes, so the part is not picked for aliens by its tag.
                c.Tags.RemoveAll(x => x.TagValue == TagValue.Occult_Alien);
            }
        }
    }
}

/*
 * Batch fix that, for CAS parts that are not EA instances, sets the occult hide flags to 0x3E and
 * strips every occult tag other than human. It sets the context modified when any part needs this
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    public class NoCCForOccultsBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_DisallowCC_Occults";

        public override IEnumerable<uint> ResourceTypes { get { yield return (uint)Core.ResourceTypes.CASP; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // A part qualifies when its flags differ from 0x3E or it carries a non-human occult
            // tag; the query is deferred, so Any() and the loop each fetch and filter again.
            var data = ctx.ResourceHandles
                .Select(r => new { r, c = ctx.Package.FetchResource<CASPartResource>(r) })
                .Select(a => new { a, a.c.BodyType })
                .Where(a => !a.a.c.IsEAInstance() && (a.a.c.HideForOccultFlags.Value != 0x3E || a.a.c.Tags.Any(x => x.Category == TagCategory.Occult && x.TagValue != TagValue.Occult_Human)))
                .Select(a => a.a.c);

            ctx.Modified = data.Any();
            foreach (var c in data)
            {
                if (c.Version < 0x2A)
                    c.Version = 0x2A;
                c.HideForOccultFlags.Value = 0x3E;

                c.Tags.RemoveAll(x => x.Category == TagCategory.Occult && x.TagValue != TagValue.Occult_Human);
            }
        }
    }
}

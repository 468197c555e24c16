/*
 * Batch fix that marks CAS parts that are not EA instances as hidden for werewolves and removes
 * their werewolf tags. It sets the context modified when any part needs the change.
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
    public class NoCCForWerewolvesBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_NoCCForWerewolvesBatchFix";

        public override IEnumerable<uint> ResourceTypes { get { yield return (uint)Core.ResourceTypes.CASP; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Selects parts lacking the werewolf hide flag or carrying a werewolf tag; as a
            // deferred query it is run again by both Any() and the loop.
            var data = ctx.ResourceHandles
                .Select(r => new { r, c = ctx.Package.FetchResource<CASPartResource>(r) })
                .Select(a => new { a, a.c.BodyType })
                .Where(a => !a.a.c.IsEAInstance() && (!a.a.c.HideForOccultFlags.Werewolf || a.a.c.Tags.Any(x => x.TagValue == TagValue.Occult_Werewolf)))
                .Select(a => a.a.c);

            ctx.Modified = data.Any();
            foreach (var c in data)
            {
                // Versions below 0x2A are raised to it before the flag is set; higher versions
                // stay as they are.
                if (c.Version < 0x2A)
                    c.Version = 0x2A;
                c.HideForOccultFlags.Werewolf = true;

                // Every werewolf tag goes, so a duplicate cannot reselect the part on a later run.
                c.Tags.RemoveAll(x => x.TagValue == TagValue.Occult_Werewolf);
            }
        }
    }
}

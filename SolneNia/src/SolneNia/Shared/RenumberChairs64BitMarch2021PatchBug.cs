using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The "chairfix.instances.undo" batch fix. Its first version renumbered the chairs of a
    /// package (catalog entry and definition) to work around a game patch of March 2021, and logged
    /// each original instance with its new one in the package's batch-fix history. This version
    /// undoes that: every resource of the chairs gets its original instance back.
    /// </summary>
    public class RenumberChairs64BitMarch2021PatchBug : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_RenumberChairs64BitMarch2021PatchBug";

        public override int FixVersion => 2;

        public override IEnumerable<uint> ResourceTypes { get { yield return Core.ResourceTypes.COBJ; yield return Core.ResourceTypes.OBJD; } }

        /// <summary>
        /// The instances the first version gave the package's chairs, each with its original one.
        /// </summary>
        public static Dictionary<ulong, ulong> RenumberedChairs(BatchFixContext ctx)
        {
            var renumbered = new Dictionary<ulong, ulong>();
            foreach (var record in ctx.History.SelectMany(x => x.History.Records)
                .Where(x => x.BatchFixName == nameof(RenumberChairs64BitMarch2021PatchBug) && x.BatchFixVersion == 1 && x.BatchFixData != null))
            {
                foreach (var (original, renumber) in BRADATOJson.DeserializeObject<Dictionary<ulong, ulong>>(record.BatchFixData) ?? new Dictionary<ulong, ulong>())
                    renumbered[renumber] = original;
            }
            return renumbered;
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Only a package the first version changed has anything to undo.
            if (!ctx.OutdatedFix)
                return;
            var renumbered = RenumberedChairs(ctx);
            var undone = new Dictionary<ulong, ulong>();
            foreach (var resource in ctx.Resources<BasicResource>().ToArray())
            {
                if (renumbered.TryGetValue(resource.Key.Instance, out var original))
                {
                    undone[original] = resource.Key.Instance;
                    resource.Key = new ResourceKey(resource.Key) { Instance = original };
                    ctx.Modified = true;
                }
            }
            ctx.Data = undone;
        }
    }
}

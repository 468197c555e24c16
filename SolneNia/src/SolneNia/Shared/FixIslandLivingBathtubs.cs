using System.Collections.Generic;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The "mermaidtubs" batch fix. An object catalog entry in the tub category that lacks the
    /// bathtub function tag gets it, so the bath interactions (the mermaids' among them) find the
    /// tub.
    /// </summary>
    public class FixIslandLivingBathtubs : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_FixIslandLivingBathtubs";

        public override IEnumerable<uint> ResourceTypes { get { yield return ObjectCatalogResource.Type; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var catalog in ctx.Resources<ObjectCatalogResource>())
            {
                if (catalog.HasTag(TagValue.BuyCatPA_Tub) && catalog.AddTag(TagValue.Func_Bathtub))
                    ctx.Modified = true;
            }
        }
    }
}

using System.Collections.Generic;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The "dishwashersforall" batch fix. An object catalog entry tagged as a dishwasher gets the
    /// dishwasher slot type set, so it fits the counter slots made for dishwashers.
    /// </summary>
    public class FixDishwasherSlotsBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_FixDishwasherSlots";

        public override IEnumerable<uint> ResourceTypes { get { yield return ObjectCatalogResource.Type; } }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var catalog in ctx.Resources<ObjectCatalogResource>())
            {
                if (catalog.HasTag(TagValue.Func_Dishwasher) && catalog.SlotTypeSet != (ulong)SlotTypeSets.objectSet_Dishwasher)
                {
                    catalog.SlotTypeSet = (ulong)SlotTypeSets.objectSet_Dishwasher;
                    ctx.Modified = true;
                }
            }
        }
    }
}

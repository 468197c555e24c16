/*
 * Raises each household template resource the batch context yields to version 2, and sets the
 * context's modified flag only when a template's version was actually lower.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Shared;
using SolneNia.UI.Cheats.Batch;
using System.Collections.Generic;
namespace SolneNia.ViewModels.MyCC.Batch.Patches.BusinessesAndHobbies
{
    public class UpdateHouseholdTemplatesForBusinessesAndHobbies : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateHouseholdTemplatesForBusinessesAndHobbies";
        public override IEnumerable<uint> ResourceTypes { get; } = new uint[] { HouseholdTemplateResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var resource in ctx.Resources<HouseholdTemplateResource>())
            {
                // Templates at version 2 or above are left alone, so a template at version 1
                // becomes 2 and a second pass changes nothing.
                if (resource.Version < 2)
                {
                    resource.Version = 2;
                    ctx.Modified = true;
                }
            }
        }
    }
}

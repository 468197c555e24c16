/*
 * Updates CAS part resources whose body type is one of the listed tattoo slots, giving each a
 * nonzero layer ID and the layerable flag. The context is marked modified only when one of these
 * values changes, and parts of other body types are skipped.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Shared;
using SolneNia.UI.Cheats.Batch;
using System.Collections.Generic;
namespace SolneNia.ViewModels.MyCC.Batch.Patches.BusinessesAndHobbies
{
    public class UpdateTattoosForBusinessesAndHobbies : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateTattoosForBusinessesAndHobbies";
        public override IEnumerable<uint> ResourceTypes { get; } = new uint[] { CASPartResource.Type };
        /// <summary>
        /// Only body types in this set are touched.
        /// </summary>
        private HashSet<BodyType> bodyTypes = new HashSet<BodyType> { BodyType.TattooArmLowerLeft, BodyType.TattooArmUpperLeft, BodyType.TattooArmLowerRight, BodyType.TattooArmUpperRight,
                                                                        BodyType.TattooLegLeft, BodyType.TattooLegRight,
                                                                        BodyType.TattooTorsoBackLower, BodyType.TattooTorsoBackUpper, BodyType.TattooTorsoFrontLower,
                                                                        BodyType.TattooTorsoFrontUpper, BodyType.TattooHead };

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var resource in ctx.Resources<CASPartResource>())
            {
                if (bodyTypes.Contains(resource.BodyType))
                {
                    // Only a zero layer ID is replaced; an existing layer such as 3 is kept.
                    if (resource.LayerID == 0)
                    {
                        resource.LayerID = 1;
                        ctx.Modified = true;
                    }
                    // Checked separately from the layer ID, so a part already on layer 2 that
                    // isn't layerable still gets the flag.
                    if (!resource.PartFlags2.Layerable)
                    {
                        resource.PartFlags2.Layerable = true;
                        ctx.Modified = true;
                    }
                }
            }
        }
    }
}

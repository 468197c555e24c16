/*
 * Clears the slot-ray intersection data on each geometry resource in the open document's package,
 * returning early when there is no document or package.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;

namespace SolneNia.Shared.Common
{
    /// <summary>
    /// <para>Removes slotray entries from <see cref="GeometryResource"/>.</para>
    /// </summary>
    public class RemoveSlotRaysCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.Package == null) return;
            foreach (var res in d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>()))
            {
                // Each resource is given its own new empty list.
                res.SlotRayIntersections = new List<SlotRayIntersectData>();
            }
        }
    }
}

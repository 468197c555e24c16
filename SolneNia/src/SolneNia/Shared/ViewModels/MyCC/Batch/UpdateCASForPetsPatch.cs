/*
 * Loads every CAS part in the batch, logging and skipping any that fail to load, and groups them
 * by PrototypeId. For the first part of each group it walks the distinct LOD model keys. Each
 * geometry found in the package gets its slot ray hashes recomputed against the game files, its
 * vertex paint updated and its version raised to 14. needs_modification is set only when vertex
 * paint or version changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared.ViewModels.MyCC.Batch;

public class UpdateCASForPetsPatch : BatchResourceEditorOld
{
    #region Properties

    /// <summary>
    /// Gets the resource key of the batch fix title.
    /// </summary>
    public override string TitleText => "BatchFix_UpdateCASForPetsPatch";

    /// <summary>
    /// Gets the resource types handled by this batch fix.
    /// </summary>
    public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

    #endregion Properties

    #region Methods

    /// <summary>
    /// Updates slot ray hashes, vertex paint and version of the geometry used by each part.
    /// </summary>
    public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
    {
        needs_modification = false;
        var parts = new List<CASPartResource>();
        foreach (var handle in resource_handles)
        {
            try
            {
                var casp = p.FetchResource<CASPartResource>(handle);
                parts.Add(casp);
            }
            catch (Exception ex)
            {
                // A part that fails to fetch is only logged, so one bad resource does not stop the
                // rest of the batch.
                BRADATOLog.Instance.Log(ex);
            }
        }

        foreach (var group in parts.GroupBy(x => x.PrototypeId))
        {
            // Groups are never empty, so this is never null; only the first part supplies the LOD
            // model keys.
            var casp = group.FirstOrDefault();
            foreach (var key in casp.Lods.SelectMany(x => x.LodModels).Distinct())
            {
                var pointer = p.FindKey(key);
                // Keys with no resource in this package are skipped.
                if (pointer != null)
                {
                    var geometry = p.FetchResource<GeometryResource>(pointer);
                    geometry.UpdateSlotRayHashes(casp, AppModel.Instance.GameFiles);
                    if (geometry.UpdateVertexPaint())
                    {
                        needs_modification = true;
                    }
                    // A version of 12 becomes 14; 14 or higher is left unchanged.
                    if (geometry.Version < 14u)
                    {
                        geometry.Version = 14u;
                        needs_modification = true;
                    }
                }
            }
        }
    }

    #endregion Methods
}

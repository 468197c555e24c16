/*
 * Looks up resource key references: Find takes an instance plus type ids, while FindAll takes only
 * type ids.
 */
using System.Collections.Generic;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.TuningEditor.Data
{
    public interface IResourceKeyReferenceRepository
    {
        ResourceKeyReference Find(ulong instance, params uint[] type);
        IEnumerable<ResourceKeyReference> FindAll(params uint[] types);
    }
}

/*
 * Returns CAS part references through a parameterless FindAll.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    public interface ICASPartRepository
    {
        IEnumerable<CASPartReference> FindAll();
    }
}

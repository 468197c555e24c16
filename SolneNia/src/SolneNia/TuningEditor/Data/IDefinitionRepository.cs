/*
 * Returns definition references through a parameterless FindAll.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    public interface IDefinitionRepository
    {
        IEnumerable<DefinitionReference> FindAll();
    }
}

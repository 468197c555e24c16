/*
 * Implemented by types that expose child AsmEntity items for enumeration.
 */
using System.Collections.Generic;

namespace Sims4ASM
{
    public interface IAsmChildren
    {
        IEnumerable<AsmEntity> Children { get; }
    }
}

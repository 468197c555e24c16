/*
 * Lists string table entry references, or finds one by its numeric key.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    public interface IStringTableRepository
    {
        IEnumerable<StringTableEntryReference> FindAll();
        StringTableEntryReference Find(uint key);
    }
}

using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Locale;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The game's strings, as the tuning editor's string pickers list them: every key of the game's
    /// string tables, in the first language that holds it (English first, as the string cache
    /// reads).
    /// </summary>
    public class StringTableRepository : IStringTableRepository
    {
        private readonly Dictionary<uint, StringTableEntryReference> entries = new();

        public StringTableRepository()
        {
            var tables = AppModel.Instance.GlobalFiles.FindAllByType(StringTable.Type).Select(x => x.Data<StringTable>()).OrderBy(x => x.Locale);
            foreach (StringTable.Entry entry in tables.SelectMany(x => x.Entries))
                entries.TryAdd(entry.Key, new StringTableEntryReference { Instance = $"0x{entry.Key:X8}", Name = entry.Value });
        }

        public IEnumerable<StringTableEntryReference> FindAll() => entries.Values;

        public StringTableEntryReference Find(uint key) => entries.GetValueOrDefault(key);
    }
}

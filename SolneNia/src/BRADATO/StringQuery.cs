/*
 * Thin lookups over the default string table cache: one by numeric key and one by substring search
 * over the global cache.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Locale;
namespace BRADATO;

public static class StringQuery
{
    public static string Lookup(uint key)
    {
        return StringTableCache.Default.GetValue(key);
    }

    /// <summary>
    /// Matching is case-insensitive by lowering both sides. The cast throws if Default is not a
    /// StringTableCache. Filtering runs lazily on enumeration.
    /// </summary>
    public static IEnumerable<KeyValuePair<uint, string>> Find(string word)
    {
        return ((StringTableCache)StringTableCache.Default).GlobalCache.Where((KeyValuePair<uint, string> x) => x.Value.ToLower().Contains(word.ToLower()));
    }
}

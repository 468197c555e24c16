using System.Collections.Generic;

namespace SolneNia.Data.Util
{
    /// <summary>
    /// Sequence helpers: Yield makes a sequence of one item, as the game-file browser builds its
    /// list of excluded resource classes with Union.
    /// </summary>
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }
    }
}

/*
 * Search helpers over sequences. FindMatch and FindMatches keep items that pass every filter, and
 * an empty filter list passes all items. FindIndex returns the first matching position, or the
 * item count when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;

namespace System.Linq;

public static class LinqExtensions
{
    public static T? FindMatch<T>(this IEnumerable<T> e, params Func<T, bool>[] filters)
    {
        // Returns default(T) when no item passes.
        return e.FirstOrDefault(x => filters.All(y => y(x)));
    }

    public static IEnumerable<T> FindMatches<T>(this IEnumerable<T> e, params Func<T, bool>[] filters)
    {
        return e.Where(x => filters.All(y => y(x)));
    }

    public static int FindIndex<T>(this IEnumerable<T>  items, Predicate<T> predicate)
    {
        int index = 0;
        foreach (T item in items)
        {
            if(predicate(item))
                break;
            index++;
        }
        return index;
    }
}

/*
 * Keeps package index entries in a list that preserves insertion order, plus a dictionary from
 * resource key to entry for direct lookups. Add and Remove update both together, and the Find
 * methods other than FindKey scan the list.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package;

public class ListPackageEntryStorage : IPackageEntryStorage, IPackageEntryQuery
{
    private readonly Dictionary<IResourceKey, IDBPFResourcePointer> index_tgi;
    private readonly List<IDBPFResourcePointer> items;

    public ListPackageEntryStorage()
    {
        items = new List<IDBPFResourcePointer>();
        index_tgi = new Dictionary<IResourceKey, IDBPFResourcePointer>();
    }

    public int Count => items.Count;

    public IEnumerable<IDBPFResourcePointer> Items => items;

    public void Clear()
    {
        items.Clear();
        index_tgi.Clear();
    }

    public bool Contains(IResourceKey resource_key)
    {
        return index_tgi.ContainsKey(resource_key);
    }

    public void AddEntries(IEnumerable<IDBPFResourcePointer> elist)
    {
        foreach (var ptr in elist)
        {
            Add(ptr);
        }
    }

    public void UpdateIndex(IDBPFResourcePointer index)
    {
    }

    public void Add(IDBPFResourcePointer entry)
    {
        items.Add(entry);
        // The list accepts duplicates, but the dictionary holds one entry per key. A later entry
        // with the same key therefore replaces the earlier one for FindKey and Contains.
        index_tgi[new ResourceKey(entry)] = entry;
    }

    public void Remove(IDBPFResourcePointer entry)
    {
        items.Remove(entry);
        // The list drops only the first equal entry.
        index_tgi.Remove(entry);
    }

    public int EntryCount => items.Count;

    public IDBPFResourcePointer FindKey(IResourceKey key)
    {
        IDBPFResourcePointer res = null;
        // A missing key leaves res null, so callers get null rather than an exception.
        index_tgi.TryGetValue(key, out res);
        return res;
    }

    public IEnumerable<IDBPFResourcePointer> FindAll()
    {
        // Returns the live list itself, so later changes to the storage show through.
        return items;
    }

    public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id)
    {
        return Items.Where(x => x.Type == type_id);
    }

    public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance)
    {
        return items.Where(x => x.Instance == instance);
    }

    public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types)
    {
        return items.Where(x => types.Contains(x.Type));
    }

    public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance)
    {
        return Items.Where(x => x.Type == type_id && x.Instance == instance);
    }

    public IEnumerable<IDBPFResourcePointer> FindAll(System.Func<IDBPFResourcePointer, bool> selector)
    {
        // The other queries are lazy, but this one builds a new list at once, a snapshot that
        // later changes do not affect.
        return items.FindAll(x => selector(x));
    }
}

/*
 * Adds mutation to the entry queries: entries can be added singly or in batches, removed, cleared,
 * updated in place, and tested by key.
 */
namespace SolneNia.Data.IO.Package
{
  using System.Collections.Generic;
  using Core;

  public interface IPackageEntryStorage : IPackageEntryQuery
  {
    IEnumerable<IDBPFResourcePointer> Items { get; }

    void Clear();

    void Add(IDBPFResourcePointer entry);

    void Remove(IDBPFResourcePointer entry);

    bool Contains(IResourceKey resource_key);

    void AddEntries(IEnumerable<IDBPFResourcePointer> elist);

    void UpdateIndex(IDBPFResourcePointer index);
  }
}

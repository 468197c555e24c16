/*
 * Read-only lookups over a package's index entries: by full key, by type, by instance, by several
 * types, or by type and instance together, plus a count.
 */
namespace SolneNia.Data.IO.Package
{
  using System.Collections.Generic;
  using Core;

  public interface IPackageEntryQuery
  {
    int EntryCount { get; }

    IDBPFResourcePointer FindKey(IResourceKey key);

    IEnumerable<IDBPFResourcePointer> FindAll();

    IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id);

    IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance);

    IEnumerable<IDBPFResourcePointer> FindByTypes(params uint[] types);

    IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance);
  }
}

/*
 * Holds loaded resources by resource key, with indexer and TryGetValue lookups, removal by key, a
 * full clear and a separate ClearUnmodified.
 */
namespace SolneNia.Data.IO.Package
{
  using System.Collections.Generic;
  using Core;

  public interface IPackageResourceCache
  {
    IPackedResource this[IResourceKey resource_key] { get; set; }

    bool TryGetValue(IResourceKey resource_key, out IPackedResource val);

    void Remove(IResourceKey key);

    void Clear();

    IEnumerable<IPackedResource> Values { get; }

    void ClearUnmodified();
  }
}

using System.Collections.Concurrent;
using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Represents a dictionary cache of <see cref="IPackage"/> sub-resources.
    /// </summary>
    public class DictionaryPackageResourceCache : IPackageResourceCache
    {
        /// <summary>
        /// A concurrent dictionary lets several threads read and write the cache without extra
        /// locking.
        /// </summary>
        private readonly ConcurrentDictionary<IResourceKey, IPackedResource> cache;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DictionaryPackageResourceCache() => cache = new ConcurrentDictionary<IResourceKey, IPackedResource>();

        /// <summary>
        /// Gets the number of <see cref="IPackedResource"/> currently cached.
        /// </summary>
        public int Count => cache.Count;

        /// <summary>
        /// Gets a <see cref="IPackedResource"/> from the cache by a key.
        /// </summary>
        /// <param name="resource_key">Resource key.</param>
        /// <param name="val"><see cref="IPackedResource"/> associated with the key.</param>
        /// <returns>True - the value was found; False - the value was not found.</returns>
        public bool TryGetValue(IResourceKey resource_key, out IPackedResource val) => cache.TryGetValue(resource_key, out val);

        /// <summary>
        /// Gets or sets a <see cref="IPackedResource"/> from the cache by a key.
        /// </summary>
        /// <param name="resource_key">Resource key.</param>
        /// <returns><see cref="IPackedResource"/> associated with the key or a null reference if the value does not exist.</returns>
        public IPackedResource this[IResourceKey resource_key]
        {
            get
            {
                // A missing key gives null instead of the exception the dictionary indexer would
                // throw.
                IPackedResource result = null;
                TryGetValue(resource_key, out result);
                return result;
            }
            // Entries are stored under a new ResourceKey built from the argument. Lookups and
            // removal pass the caller's key as is, so they rely on it comparing equal to that
            // ResourceKey.
            set => cache[new ResourceKey(resource_key)] = value;
        }

        /// <summary>
        /// Removes a <see cref="IPackedResource"/> from the cache by a key.
        /// </summary>
        /// <param name="key">Resource key.</param>
        public void Remove(IResourceKey key) => cache.TryRemove(key, out _);

        /// <summary>
        /// Gets all <see cref="IPackedResource"/>s cached.
        /// </summary>
        public IEnumerable<IPackedResource> Values => cache.Values;

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void Clear() => cache.Clear();

        /// <summary>
        /// Removes all the <see cref="IPackedResource"/>s that are not modified.
        /// </summary>
        public void ClearUnmodified()
        {
            // ToArray takes a snapshot, so entries can be removed while looping. Entries added
            // after the snapshot are not checked.
            foreach (var res in cache.ToArray())
                if (!res.Value.IsChanged)
                    cache.TryRemove(res.Key, out _);
        }
    }
}

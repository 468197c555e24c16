using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data 
{
    /// <summary>
    /// Chains resource providers in list order. Single lookups return the first match,
    /// FindAllByType/Group/Instance yield each key once with the earliest provider winning, and
    /// FindAll/FindAllByName pass every match through, duplicates included.
    /// </summary>
    public class CompositeResourceProvider : IResourceProvider, IList<IResourceProvider>
    {
        /// <summary>
        /// Adds the ResourceProvider to the first position of the CompositeResourceProvider
        /// and is therefore checked first.
        /// </summary>
        /// <param name="item">The ResourceProvider to add to the CompositeResourceProvider</param>
        public void Prepend(IResourceProvider item)
        {
            // Position 0 is searched first, so a prepended provider shadows any later provider
            // holding the same key.
            providers.Insert(0, item);
        }

        #region IEnumerable<IResourceProvider> implementation

        public IEnumerator<IResourceProvider> GetEnumerator()
        {
            return providers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Removes all providers with the corresponding path from the CompositeResourceProvider
        /// </summary>
        /// <param name="path">The path to the package file</param>
        public void RemovePath(string path)
        {
            // Only package providers are matched, so other providers are never removed here.
            // ToArray snapshots the matches so Remove can change the list during the loop.
            var packages = this.AsEnumerable().Where(x => x is PackageResourceProvider)
                               .Cast<PackageResourceProvider>().Where(x => x.Package.Filename == path).ToArray();
            foreach (var package in packages)
                Remove(package);
        }

        #region IList<IResourceProvider> implementation

        public void Add(IResourceProvider item)
        {
            providers.Add(item);
        }

        public void Clear()
        {
            providers.Clear();
        }

        public bool Contains(IResourceProvider item)
        {
            return providers.Contains(item);
        }

        public bool Remove(IResourceProvider item)
        {
            return providers.Remove(item);
        }

        public void CopyTo(IResourceProvider[] array, int arrayIndex)
        {
            providers.CopyTo(array, arrayIndex);
        }

        public int Count { get { return providers.Count; } }

        public bool IsReadOnly { get { return providers.IsReadOnly; } }

        public int IndexOf(IResourceProvider item)
        {
            return providers.IndexOf(item);
        }

        public void Insert(int index, IResourceProvider item)
        {
            providers.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            providers.RemoveAt(index);
        }

        public IResourceProvider this[int index]
        {
            get { return providers[index]; }
            set { providers[index] = value; }
        }

        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="CompositeResourceProvider" />
        /// </summary>
        /// <param name="providers">List of <see cref="IResourceProvider"/>s</param>
        /// <param name="caching">
        /// Whether caching is enabled. If this parameter is omitted, caching is disabled
        /// </param>
        public CompositeResourceProvider(List<IResourceProvider> providers = null, bool caching = false)
        {
            // A caller-supplied list is kept, not copied, so changes made through either reference
            // show up in both.
            this.providers = providers ?? new List<IResourceProvider>();

            // Only stored here; no lookup in this class reads it.
            Caching = caching;
        }

        private readonly IList<IResourceProvider> providers;

        #region public methods

        /// <summary>
        /// Releases all resources used by all providers of this <see cref="CompositeResourceProvider" />.
        /// <para>Target providers are removed from memory and no longer accessible</para>
        /// </summary>
        public void Dispose()
        {
            // Iterates a copy because each provider is removed from the live list inside the loop.
            // After this the composite is empty.
            foreach (var provider in providers.ToArray())
            {
                providers.Remove(provider);
                // An empty finally does not catch, so an exception from one provider's Dispose
                // stops the loop. That provider is already removed, and the ones after it stay in
                // the list, undisposed.
                try
                {
                    provider.Dispose();
                }
                finally
                { }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether caching is activated.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if caching is activated; otherwise, <c>false</c>.
        /// </value>
        public bool Caching { get; set; }

        /// <summary>
        /// Finds a <see cref="IResourceHandle"/> to a resource payload. 
        /// </summary>
        /// <param name="resourceKey">An IResourceKey key to locate a payload.</param>
        /// <returns>An <see cref="IResourceHandle"/> if found; Otherwise, <c>null</c>.</returns>
        public IResourceHandle Find(IResourceKey resourceKey)
        {
            // search in providers
            IResourceHandle resource = null;
            // Searches providers in list order. An empty list, or no match anywhere, returns null.
            foreach (var target in providers)
            {
                resource = target.Find(resourceKey);
                // A later provider is not consulted once an earlier one matches, so order decides
                // which copy of a duplicated key wins.
                if (resource != null) // The first resource handle will be returned, no matter 
                    break; // if others may be available in other providers.
            }

            if (resource != null)
            {
                return resource;
            }
            return null;
        }

        /// <summary>
        /// Finds a <see cref="IResourceHandle"/> to a resource payload. 
        /// </summary>
        /// <param name="typeId">A resource type ID</param>
        /// <param name="instanceId">A instance ID</param>
        /// <returns>An <see cref="IResourceHandle"/> if found; Otherwise, <c>null</c>.</returns>
        public IResourceHandle Find(uint typeId, ulong instanceId)
        {
            // search in providers
            IResourceHandle resource = null;
            // Same first-match rule as the key overload: list order decides, and null means no
            // provider matched.
            foreach (var target in providers)
            {
                resource = target.Find(typeId, instanceId);
                if (resource != null) // The first resource handle will be returned, no matter 
                    break; // if others may be available in other providers.
            }

            if (resource != null)
            {
                return resource;
            }
            return null;
        }

        /// <summary>
        /// Finds a <see cref="IResourceHandle"/> to a resource payload. 
        /// </summary>
        /// <param name="typeId">A resource type ID</param>
        /// <param name="groupId">A group ID</param>
        /// <param name="instanceId">A instance ID</param>
        /// <returns>An <see cref="IResourceHandle"/> if found; Otherwise, <c>null</c>.</returns>
        public IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
        {
            // search in providers
            IResourceHandle resource = null;
            // Same first-match rule, using the full type, group and instance triple.
            foreach (var target in providers)
            {
                resource = target.Find(typeId, groupId, instanceId);
                if (resource != null) // The first resource handle will be returned, no matter 
                    break; // if others may be available in other providers.
            }

            if (resource != null)
            {
                return resource;
            }
            return null;
        }

        /// <summary>
        /// Finds a 
        /// <see cref="IResourceHandle"/> to a resource payload by a type. 
        /// </summary>
        /// <param name="typeId">A resource type ID</param>
        /// <returns>An enumerable list of <see cref="IResourceHandle"/>.</returns>
        public IEnumerable<IResourceHandle> FindAllByType(uint typeId)
        {
            // Keys already yielded, used to skip duplicates. Contains is a linear scan, so total
            // cost grows with the square of the result count. Equality depends on how ResourceKey
            // compares.
            var foundKeys = new List<ResourceKey>();

            // Lazy: providers are queried only as the caller enumerates. Changing the provider
            // list mid-enumeration makes the list enumerator throw.
            foreach (var target in providers)
            {
                var resources = target.FindAllByType(typeId);

                foreach (var res in resources)
                {
                    // Keys are rebuilt from each handle, so two providers holding the same key
                    // count as one. Only the first provider's handle is yielded.
                    var resKey = new ResourceKey(res);

                    if (foundKeys.Contains(resKey)) continue;

                    foundKeys.Add(resKey);

                    yield return res;
                }
            }
        }

        /// <summary>
        /// Finds all <see cref="IResourceHandle"/> to a resource payload by a group. 
        /// </summary>
        /// <param name="groupId">A group ID</param>
        /// <returns>An enumerable list of <see cref="IResourceHandle"/>.</returns>
        public IEnumerable<IResourceHandle> FindAllByGroup(uint groupId)
        {
            // Same first-wins de-duplication as FindAllByType, filtered on group instead.
            var foundKeys = new List<ResourceKey>();

            foreach (var target in providers)
            {
                var resources = target.FindAllByGroup(groupId);

                foreach (var res in resources)
                {
                    var resKey = new ResourceKey(res);

                    if (foundKeys.Contains(resKey)) continue;

                    foundKeys.Add(resKey);

                    yield return res;
                }
            }
        }

        /// <summary>
        /// Finds all <see cref="IResourceHandle"/> to a resource payload by an instance. 
        /// </summary>
        /// <param name="instanceId">A instance ID</param>
        /// <returns>An enumerable list of <see cref="IResourceHandle"/>.</returns>
        public IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId)
        {
            // Same first-wins de-duplication as FindAllByType, filtered on instance instead.
            var foundKeys = new List<ResourceKey>();

            foreach (var target in providers)
            {
                var resources = target.FindAllByInstance(instanceId);

                foreach (var res in resources)
                {
                    var resKey = new ResourceKey(res);

                    if (foundKeys.Contains(resKey)) continue;

                    foundKeys.Add(resKey);

                    yield return res;
                }
            }
        }

        /// <summary>
        /// Finds all <see cref="IResourceHandle"/> to a resource payload by a name. 
        /// </summary>
        /// <param name="name">A name</param>
        /// <param name="exactName">Whether it should search for an exact match or just part of the name</param>
        /// <returns>An enumerable list of <see cref="IResourceHandle"/>.</returns>
        public IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false)
        {
            // Delegates to FindAll, so unlike the other FindAllBy methods, results from different
            // providers are not de-duplicated.
            return FindAll(name: name, exactName: exactName);
        }

        /// <summary>
        /// Finds all <see cref="IResourceHandle"/> to a resource payload by some criteria. 
        /// <para>All criteria are optional; Only criteria which are being supplied as a parameter will be used!</para>
        /// </summary>
        /// <param name="typeId">A resource type ID</param>
        /// <param name="groupId">A group ID</param>
        /// <param name="instanceId">A instance ID</param>
        /// <param name="name">A name</param>
        /// <param name="exactName">Whether it should search for an exact match or just part of the name</param>
        /// <returns>An enumerable list of <see cref="IResourceHandle"/>.</returns>
        public IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null,
            string name = null, bool exactName = false)
        {
            // No de-duplication: a key present in several providers is yielded once per provider.
            // Null criteria are passed on unchanged, so each provider applies its own filtering.
            foreach (var target in providers)
            {
                foreach (var res in target.FindAll(typeId, groupId, instanceId, name, exactName))
                {
                    yield return res;
                }
            }
        }

        #endregion public methods
    }
}

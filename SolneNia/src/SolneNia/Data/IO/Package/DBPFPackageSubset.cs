/*
 * Presents a view of a backing package restricted to the keys listed in one merged-package entry.
 * Lookups and finder queries go through SubSettedEntries, the basis's pointers whose keys appear
 * in merge_header.Resources. Sizes, Header, Entries and EntryCount come straight from the basis.
 * Reads go to the basis with its caching turned off, and this class keeps fetched resources in
 * loaded_resources while Cache is on. Add and Remove update the basis, the subset list and the
 * merge header together, and Save writes the cached resources back into the basis and defragments
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    public class DBPFPackageSubset :DataObject, IDBPFPackage, INameMap {
        readonly IDBPFPackage basis;
        readonly MergedPackageItem merge_header;

        /// <summary>
        /// Stays null until SubSettedEntries is first read, so the subset reflects what the basis
        /// held at that moment. Later changes reach it only through Add and Remove here.
        /// </summary>
        List<IDBPFResourcePointer> subsetted_entries;
        bool cache = false;
        /// <summary>
        /// Resources fetched through this subset; Save pushes every entry here back into the basis.
        /// </summary>
        readonly Dictionary<IResourceKey, IPackedResource> loaded_resources = new Dictionary<IResourceKey, IPackedResource>();

        public DBPFPackageSubset(IDBPFPackage basis, MergedPackageItem merge_header, bool cache=true) {
            this.basis = basis;
            this.merge_header = merge_header;
            Cache = cache;
        }
        #region Properties
        /// <summary>
        /// A key listed in the merge header but absent from the basis contributes no entry.
        /// </summary>
        public List<IDBPFResourcePointer> SubSettedEntries =>
            subsetted_entries ?? (subsetted_entries = basis.Entries.Where(x => merge_header.Resources.Contains(x)).ToList());

        public bool IsGameFile => false;
        bool IDBPFPackage.IsMerged => false;

        #region Sizes
        public long FragmentedSize => basis.FragmentedSize;
        public long DataStreamSize => basis.DataStreamSize;
        public long IndexSize => basis.IndexSize;
        public long DefragmentedSize => basis.DefragmentedSize;
        public long DiskSize => basis.DiskSize;
        #endregion
        #region Resources
        /// <summary>
        /// Resolves the key only within the subset, so a key that exists in the basis but not in
        /// the merge header returns null.
        /// </summary>
        public IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false) {
            var pointer = FindKey(key);
            return pointer == null ? null : FetchResource(t, pointer, nocache);
        }
        public IPackedResource FetchResource(Type t, IDBPFResourcePointer key, bool nocache = false) {
            // A cached object is reused only when it is an instance of t. Otherwise it is fetched
            // again and, with caching on, replaces the cached one.
            if(!nocache && loaded_resources.ContainsKey(key)) {
                var result = loaded_resources[key];
                if(t.IsInstanceOfType(result))
                    return result;
            }
            // Asks the basis not to cache, leaving caching to loaded_resources in this class.
            var data = basis.FetchResource(t, key, true);
            if(Cache && !nocache)
                loaded_resources[key] = data;
            return data;
        }
        public T FetchResource<T>(IResourceKey key) where T : class, IPackedResource, new() => FetchResource<T>(key, false);
        public T FetchResource<T>(IResourceKey key, bool nocache = false) where T : class, IPackedResource, new() => (T)FetchResource(typeof(T), key, nocache);

        public T FetchResource<T>(IDBPFResourcePointer index) where T : class, IPackedResource, new() => FetchResource<T>(index, false);
        public T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false) where T : class, IPackedResource, new() => (T)FetchResource(typeof(T), index, nocache);
        #endregion
        public DBPFHeader Header => basis.Header;
        public bool Cache { get => cache; set {
                if (this.cache == value)
                    return;
                cache = value;
                OnPropertyChanged();
            } }
        public string Filename {get=>basis.Filename; set {
                if (string.Equals(Filename, value, StringComparison.Ordinal))
                    return;
                basis.Filename = value;
                OnPropertyChanged();
            }}
        /// <summary>
        /// Unlike FindAll and FindKey, Entries and EntryCount describe the whole basis, not the
        /// subset.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> Entries => basis.Entries;
        #endregion
        #region Public Methods
        /// <summary>
        /// After the basis adds the resource, its pointer is looked up again so the subset list and
        /// the merge header both gain the key. The Contains checks keep both free of duplicates. If
        /// the basis cannot find the key, neither is changed.
        /// </summary>
        public void Add(IPackedResource resource, DBPFCompressionType compression_type=DBPFCompressionType.Zlib) {
            basis.Add(resource, compression_type);
            var sub = basis.FindKey(resource.Key);
            if(sub != null) {
                if(!SubSettedEntries.Contains(sub))
                    SubSettedEntries.Add(sub);
                if(!merge_header.Resources.Contains(resource.Key))
                    merge_header.Resources.Add(resource.Key);
            }
        }
        /// <summary>
        /// OnRemove runs first, so the subset and the header drop the key before the basis removes
        /// the entry.
        /// </summary>
        public void Remove(IPackedResource resource) {
            OnRemove(resource.Key);
            basis.Remove(resource);
        }
        public void Remove(IResourceKey key) {
            OnRemove(key);
            basis.Remove(key);
        }
        public int EntryCount => basis.EntryCount;
        public void Flush() {
            loaded_resources.Clear();
        }
        public void Defragment() {
            basis.Defragment();
        }
        /// <summary>
        /// Every cached resource is re-added to the basis with Zlib compression. The cache is then
        /// emptied and the basis defragmented.
        /// </summary>
        public void Save(string out_file=null, bool inline=false, string temp_file=null) {
            foreach (var resource in loaded_resources.ToArray()) {
                basis.Add(resource.Value, DBPFCompressionType.Zlib);
            }
            loaded_resources.Clear();
            basis.Defragment();
        }
        #region Entry finding
        public IEnumerable<IDBPFResourcePointer> FindAll() => FindAll(x => true);
        public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id) => FindAll(x => x.Type == type_id);
        public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance) => FindAll(x => x.Instance == instance);
        public IEnumerable<IDBPFResourcePointer> FindByTypes(params uint[] types) => FindAll(x => types.Contains(x.Type));
        public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance) => FindAll(x => x.Type == type_id && x.Instance == instance);
        /// <summary>
        /// Matches with each pointer's Equals against the key and returns null when the key is
        /// outside the subset.
        /// </summary>
        public IDBPFResourcePointer FindKey(IResourceKey key) => SubSettedEntries.FirstOrDefault(x => x.Equals(key));
        #endregion
        public event EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public void Dispose() { }
        public void ClearUnmodified() { }

        public string GetName(ulong instance) => string.Empty;
        public void SetName(ulong instance, string value) { }

        /// <summary>
        /// Searches the whole basis, so it can return a pointer that FindKey would not.
        /// </summary>
        public IDBPFResourcePointer FindEntry(IResourceKey key) => basis.FindKey(key);
        #endregion
        #region Trigger Events
        /// <summary>
        /// Removes at most one pointer from the subset list but every matching key from the header,
        /// so duplicate header keys are all cleared.
        /// </summary>
        protected void OnRemove(IResourceKey key) {
            var index = SubSettedEntries.FirstOrDefault(x => x.Equals(key));
            if(index != null)
                SubSettedEntries.Remove(index);
            merge_header.Resources.RemoveAll(x => x.Equals(key));
        }
        #endregion
        #region Independent properties
        /// <summary>
        /// Every finder above filters the subset through here. The query is lazy, so the results
        /// reflect the subset at the time they are enumerated.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector) => SubSettedEntries.Where(selector);
        public void OnResourceUpdated(IPackedResource r) => ResourceUpdated?.Invoke(this, new ResourceUpdatedEventArgs(r));
        /// <summary>
        /// Sends a Reset, which tells listeners to reread the whole collection rather than apply a
        /// specific change.
        /// </summary>
        public void OnCollectionChanged() => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        #endregion
    }
}

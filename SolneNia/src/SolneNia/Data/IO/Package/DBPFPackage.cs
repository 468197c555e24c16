/*
 * Holds a DBPF package as an index of resource pointers plus a cache of loaded resources, and
 * moves data between that model and the package file. The constructor reads the header and index
 * table when the file exists. FetchResource later reads, decompresses and parses one entry's bytes
 * on demand, caching the result and subscribing to its events so that key changes re-key both the
 * cache and the index. Save and Defragment share one write path: WriteDataStream lays resource
 * data out from byte 96, WriteIndexTable follows, and WriteHeader runs last because it needs the
 * index position, size and count the earlier steps set. Cached resources are re-serialized on
 * save, while uncached entries are copied as raw bytes from the existing file, so anything dropped
 * from the cache before saving loses its edits.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.Package
{
    public partial class DBPFPackage : IDBPFPackage
    {
        /// <summary>
        /// Index of resource pointers (key, offset, sizes, compression) as read from the file or
        /// added since; defaults to a list-backed store when the constructor gets none.
        /// </summary>
        private readonly IPackageEntryStorage entries;
        /// <summary>
        /// Resources already parsed into objects, looked up by resource key. On save, only
        /// resources found here are re-serialized; every other entry is copied verbatim from the
        /// source file.
        /// </summary>
        private readonly IPackageResourceCache loadedResources;
        /// <summary>
        /// Backing field for Cache; when false, FetchResource neither stores nor reuses loaded
        /// resources.
        /// </summary>
        private bool cache;
        /// <summary>
        /// Index flags read from the file; reset to None before every write, so written tables
        /// carry type and group on each entry.
        /// </summary>
        private IndexFlags indexFlags;
        /// <summary>
        /// Type, group and high instance word shared by all entries when the matching index flags
        /// are set; replaced with an empty key before each write.
        /// </summary>
        private IResourceKey staticKey;
        /// <summary>
        /// Backing field for Compressor.
        /// </summary>
        private IPackageCompressor gov;
        /// <summary>
        /// Backing field for Filename.
        /// </summary>
        private string gow;

        /// <summary>
        /// Missing collaborators are replaced with defaults, so a package can be built with no
        /// arguments as a new, empty, file-less package.
        /// </summary>
        public DBPFPackage(string filename = null, bool cache = true, IPackageEntryStorage storage = null, IPackageResourceCache cacheStorage = null, IPackageCompressor compressor = null)
        {
            Filename = filename;
            this.cache = cache;
            Header = new DBPFHeader();
            staticKey = new ResourceKey();
            loadedResources = cacheStorage ?? new DictionaryPackageResourceCache();
            entries = storage ?? new ListPackageEntryStorage();
            Compressor = compressor ?? new PackageCompressor();
            // A name whose file does not exist yet gives an empty package that keeps the name;
            // IsMoved is then true until the file is written.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    ReadIndexTable();
                }
                catch (Exception ex)
                {
                    // Any failure while reading the header or index, including a non-package file,
                    // reaches the caller as a PackageLoadException that refers to this package.
                    throw new PackageLoadException(this, ex);
                }
            }
        }

        public bool IsNew => string.IsNullOrEmpty(Filename);

        /// <summary>
        /// True only for a named package whose file is no longer on disk, for example after it was
        /// moved or deleted outside this object.
        /// </summary>
        public bool IsMoved => !IsNew && !File.Exists(Filename);

        /// <summary>
        /// Only cached resources can appear here; a resource that was flushed or never fetched is
        /// not tracked for changes.
        /// </summary>
        public IPackedResource[] ChangedResources =>
            loadedResources.Values.Where(x => x.IsChanged).ToArray();

        public IPackageCompressor Compressor
        {
            get { return gov; }

            set
            {
                // Skips the change notification when the same compressor is assigned again.
                if (Equals(gov, value))
                {
                    return;
                }

                gov = value;
                OnPropertyChanged(nameof(Compressor));
            }
        }

        public BRADATOMergedPackageManifest Manifest
        {
            get
            {
                // Fetches the first manifest-type entry in index order. If that entry is a deleted
                // record, FetchResource returns null for it and so does this property, even though
                // IsMerged ignores deleted records.
                return FindAllByType(BRADATOMergedPackageManifest.Type)
                    .Select(this.FetchResource<BRADATOMergedPackageManifest>)
                    .FirstOrDefault();
            }
        }

        public DBPFHeader Header { get; }

        public long DiskSize
        {
            get
            {
                // FileInfo.Length throws when the file is missing, so this is only meaningful when
                // IsNew and IsMoved are both false.
                FileInfo info = new FileInfo(Filename);
                return info.Length;
            }
        }

        // Size of a defragmented file
        public long DefragmentedSize => 96 + IndexSize + DataStreamSize + 4;

        // Size of the index
        public long IndexSize => (EntryCount * 32);

        // Size of the data in total
        public long DataStreamSize => Entries.Sum(x => x.Size);

        // Size of the fragmented file
        public long FragmentedSize
        {
            // Takes the NextOffset of the entry with the highest Offset as the end of the data
            // area; with no entries FirstOrDefault yields 0.
            get
            {
                // Largest Offset Value
                uint LargestOffset =
                    Entries.OrderByDescending(x => x.Offset)
                        .Select(x => x.NextOffset).FirstOrDefault();

                // Unlike DefragmentedSize, this counts gaps left by moved or removed data. For
                // example, with 3 entries whose highest-offset entry has NextOffset 5000, this
                // gives 96 + 5000 + 96 = 5192, while the defragmented layout would be 96 + 96 +
                // the sum of the sizes + 4.
                return 96 + LargestOffset + (EntryCount * 32);
            }
        }

        // If true resources will use memory caching to work on a resource
        public bool Cache
        {
            get => cache;

            set
            {
                // An unchanged value returns early, so Flush and the notification run only on a
                // real switch.
                if (cache == value)
                {
                    return;
                }

                if (value.Equals(cache))
                {
                    return;
                }

                cache = value;

                // Flush anything that may already be loaded if cache mode was switched off
                if (!cache)
                {
                    // Switching caching off disposes and drops every cached resource, including
                    // changed ones, so their edits are not written by a later Save.
                    Flush();
                }

                OnPropertyChanged(nameof(Cache));
            }
        }

        public void ClearUnmodified()
        {
            // Delegates to the cache storage, which decides which entries count as unmodified.
            loadedResources.ClearUnmodified();
        }

        public string Filename
        {
            get { return gow; }

            set
            {
                // Ordinal comparison, so names differing only in case still count as a change.
                if (string.Equals(gow, value, StringComparison.Ordinal))
                {
                    return;
                }

                gow = value;
                // IsNew, IsMoved and DiskSize are all computed from Filename, so bound listeners
                // are told to re-read them too.
                OnPropertyChanged(nameof(IsNew));
                OnPropertyChanged(nameof(IsMoved));
                OnPropertyChanged(nameof(DiskSize));
                OnPropertyChanged(nameof(Filename));
            }
        }

        /// <summary>
        /// Live view of the index storage; enumerating it while adding or removing entries changes
        /// the underlying collection.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> Entries => entries.Items;

        public void Add(IPackedResource resource, DBPFCompressionType compressionType = DBPFCompressionType.Zlib)
        {
            IPackedResource existing = null;
            // A resource already cached under the same key is handled in place: the same instance
            // is left alone, a different instance replaces it.
            if (loadedResources.TryGetValue(resource.Key, out existing))
            {
                // Re-adding the exact same object is a no-op for the cache and raises no event.
                if (!ReferenceEquals(existing, resource))
                {
                    // unsubscribe first.
                    if (existing != null)
                    {
                        UnsubscribeToResourceChanges(existing);
                    }

                    existing = resource;

                    if (existing != null)
                    {
                        SubscribeToResourceChanges(existing);
                    }

                    // The replacement takes over the cache slot and event subscriptions, and
                    // listeners get ResourceUpdated for the new object.
                    loadedResources[resource.Key] = existing;
                    OnResourceUpdated(resource);
                }
            }
            else
            {
                // A first-time key is cached and subscribed without ResourceUpdated; listeners
                // learn of it through CollectionChanged if a new index entry is created below.
                loadedResources[resource.Key] = resource;
                SubscribeToResourceChanges(resource);
            }

            // The compressionType argument only applies when a new index entry is created, or when
            // the entry under the key is a deleted record. A new entry gets its own copy of the key.
            if (!entries.Contains(resource.Key))
            {
                DBPFResourcePointer pointer = new DBPFResourcePointer
                {
                    Key = new ResourceKey(resource.Key),
                    CompressionType = compressionType
                };
                AddEntry(pointer);
                OnResourceAdded(pointer);
            }
            else
            {
                IDBPFResourcePointer entry = entries.FindKey(resource.Key);
                if (entry.CompressionType == DBPFCompressionType.DeletedRecord)
                {
                    entry.CompressionType = compressionType;
                    // The storage is told of the changed compression type so any lookup it keeps
                    // stays in step with the entry.
                    entries.UpdateIndex(entry);
                }
            }
        }

        public void Remove(IPackedResource resource)
        {
            if (resource == null)
            {
                return;
            }

            // A null resource is ignored; otherwise removal goes by its key.
            Remove(resource.Key);
        }

        public void Remove(IResourceKey key)
        {
            if (key == null)
            {
                return;
            }

            // A key with no index entry still falls through to the cache cleanup below, so a
            // cached resource never written to the index is also dropped.
            IDBPFResourcePointer index = FindEntry(key);
            if (index != null)
            {
                if (IsMerged)
                {
                    // A merged package also lists its members in the manifest, so the key is
                    // removed there before the index entry goes.
                    Manifest.RemoveResource(key);
                }
                RemoveEntry(index);
                OnResourceRemoved(index);
            }

            // The cached object is unsubscribed before removal so its later changes no longer
            // raise events on this package.
            if (loadedResources.TryGetValue(key, out IPackedResource r))
            {
                UnsubscribeToResourceChanges(r);
                loadedResources.Remove(key);
            }
        }

        public int EntryCount => entries.EntryCount;

        // Flushes all resources in the cache and clears the cache
        public void Flush()
        {
            // Clear out closed resources
            foreach (IPackedResource closed in loadedResources.Values)
            {
                // Each cached resource is detached from this package and disposed when it supports
                // IDisposable.
                UnsubscribeToResourceChanges(closed);
                (closed as IDisposable)?.Dispose();
            }

            // After this, a Save copies every entry from the file's stored bytes, since
            // WriteDataStream re-serializes only resources found in the cache.
            loadedResources.Clear();
        }

        // Save package to disk
        public void Save(string outFile = null, bool inline = false, string tempPath = null)
        {
            // start by creating the temp file here as we want to use its info
            string tmp = tempPath ?? Path.GetTempFileName();

            // A saved package is re-read so that offsets, sizes and compression types match what
            // is on disk now; WriteDataStream reads raw bytes at these offsets, so stale values
            // would copy the wrong data.
            if (!string.IsNullOrEmpty(Filename))
            {
                // Read in latest entry index positions
                DBPFPackage freshPackage = new DBPFPackage(Filename);
                foreach (IDBPFResourcePointer fresh in freshPackage.Entries)
                {
                    // Entries are matched with Equals; entries only in memory, such as newly added
                    // ones, keep their current values.
                    IDBPFResourcePointer existing = Entries.FirstOrDefault(x => x.Equals(fresh));
                    if (existing != null)
                    {
                        if (existing.Offset != fresh.Offset)
                        {
                            existing.Offset = fresh.Offset;
                        }
                        if (existing.Size != fresh.Size)
                        {
                            existing.Size = fresh.Size;
                        }
                        if (existing.SizeDecompressed != fresh.SizeDecompressed)
                        {
                            existing.SizeDecompressed = fresh.SizeDecompressed;
                        }
                        // An entry the file holds as a deleted record stays live once a resource
                        // has been added under its key.
                        if (existing.CompressionType != fresh.CompressionType && fresh.CompressionType != DBPFCompressionType.DeletedRecord)
                        {
                            existing.CompressionType = fresh.CompressionType;
                        }
                    }
                }
            }

            try
            {
                Stream pkgStream = null;

                // A new package has no source file, so every entry must then be in the cache or
                // WriteDataStream throws.
                if (File.Exists(Filename))
                {
                    pkgStream = File.OpenRead(Filename);
                }

                // do the actual save making sure that we have our parameters set
                SaveTempPackage(outFile, tmp, pkgStream);

                // The source file is closed before File.Copy below overwrites that same path.
                if (pkgStream != null)
                {
                    // When tempPath is given, the temporary file is itself the result: nothing is
                    // copied over Filename and the finally block leaves it in place.
                    pkgStream.Close();
                }

                // If we're not overriding an already temporary file then we can move on and save us a needless file rewrite operation
                if (tmp != tempPath)
                {
                    // Overwrite destination
                    File.Copy(tmp, Filename, true);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged; the finally block still removes the
                // temporary file.
                BRADATOLog.Instance.Log(ex);
                throw;
            }
            // finish and either delete or move the source file as a temp file was used to hold the save data
            finally
            {
                // delete the temp file ONLY if we're using one here
                if (tmp != tempPath && File.Exists(tmp))
                {
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(ex);
                    }
                }
            }
        }

        // Defragments and fixes the order of the index table
        public void Defragment()
        {
            // start by creating a new tmp file as we want to use its info
            string tmp = Path.GetTempFileName();

            try
            {
                // Buffer size for the final CopyTo, 0x1000000 bytes (16 MiB).
                const int size = 0x1000000;

                // open our data stream
                using (FileStream pkgStream = File.Open(Filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // open our temporary stream
                    using (FileStream tmpStream = File.Create(tmp))
                    {
                        // add the header length to our index record position which is 0x60
                        long finalSize = DefragmentedSize;

                        // set the length of our file to add space for the index table, header and extra bytes
                        tmpStream.SetLength(finalSize);

                        // Sets our index flags to nothing
                        indexFlags = IndexFlags.None;

                        // Creates a new resource key
                        staticKey = new ResourceKey();

                        // Write our resource data
                        tmpStream.Seek(96, SeekOrigin.Begin);
                        // The package file is passed as the source, so uncached entries are copied
                        // from their old offsets while cached ones are re-serialized; all are
                        // packed one after another from byte 96.
                        WriteDataStream(pkgStream, tmpStream);

                        // write our index table
                        WriteIndexTable(tmpStream);

                        // write our header data
                        WriteHeader(tmpStream);

                        // finally flush all the changes
                        pkgStream.SetLength(tmpStream.Length);
                        // Both streams are rewound and the compacted image overwrites the package
                        // in place; the SetLength call before this trims any old tail beyond the
                        // new length.
                        pkgStream.Position = 0;
                        tmpStream.Position = 0;
                        tmpStream.CopyTo(pkgStream, size);
                        tmpStream.Flush();
                    }
                }
            }
            finally
            {
                // delete the tmp file ONLY if we're using one here
                if (File.Exists(tmp))
                {
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(ex);
                    }
                }
            }
        }

        public T FetchResource<T>(IResourceKey key, bool nocache = false) where T : class, IPackedResource, new()
        {
            // Resolves the key to its index entry first; an unknown key gives a null pointer and
            // so a null result.
            return FetchResource<T>(FindKey(key), nocache);
        }

        public T FetchResource<T>(IResourceKey key) where T : class, IPackedResource, new()
        {
            return FetchResource<T>(key, false);
        }

        public T FetchResource<T>(IDBPFResourcePointer index) where T : class, IPackedResource, new()
        {
            return FetchResource<T>(index, false);
        }

        public T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false) where T : class, IPackedResource, new()
        {
            // The non-generic overload does the work; the cast is safe because it creates or
            // reuses an instance of typeof(T).
            return (T) FetchResource(typeof(T), index, nocache);
        }

        public IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false)
        {
            // Same key-to-entry lookup as the generic form, for callers that choose the resource
            // type at run time.
            return FetchResource(t, FindKey(key), nocache);
        }

        public IPackedResource FetchResource(Type t, IDBPFResourcePointer index, bool nocache = false)
        {
            // Null comes back for an unknown entry and for a deleted record; callers must check
            // for null.
            if (index == null)
            {
                return null;
            }

            // Resource has been deleted
            if (index.CompressionType == DBPFCompressionType.DeletedRecord)
            {
                BRADATOLog.Instance.Log(LogLevel.Debug, $"Resource not found: {index} {t}");
                return null;
            }

            // Check to see if the resource has already been loaded and if so return it if it matches
            if (cache && !nocache && loadedResources.TryGetValue(index, out IPackedResource exists))
            {
                // A cached object of exactly the requested type is returned as is, shared with
                // every other caller.
                if (exists.GetType() == t)
                {
                    // type is the same, return it.
                    return exists;
                }
                else
                {
                    // Need to convert type: write it out and read it back as the requested type
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // A cached object of another type is converted by writing it to memory and
                        // reading the bytes back as type t, so any unsaved edits carry over.
                        exists.Write(ms);
                        IPackedResource newType = (IPackedResource)Activator.CreateInstance(t);
                        newType.Key.Set(index);
                        ms.Position = 0;
                        newType.Read(ms);
                        newType.IsChanged = false;
                        // The new type must consume every byte; leftover bytes mean it cannot
                        // represent this data, and the cache is left untouched.
                        if (ms.Position != ms.Length)
                        {
                            throw new UnreadableResourceException(index, this);
                        }
                        // The converted object replaces the old one in the cache and takes over
                        // its subscriptions, so later fetches and saves use the new type.
                        loadedResources[exists.Key] = newType;
                        UnsubscribeToResourceChanges(exists);
                        SubscribeToResourceChanges(newType);
                        return newType;
                    }
                }
            }

            // With no cache hit, a new or moved package has nothing to read, so the result is null
            // rather than an error.
            if (string.IsNullOrEmpty(Filename) || !File.Exists(Filename))
            {
                return null;
            }

            // Load the raw data from the file
            byte[] data = null;
            using (FileStream fs = File.OpenRead(Filename))
            {
                FileStream rfs = fs;

                // Find the resource
                if ((long)index.Offset + index.Size > rfs.Length)
                {
                    // Checked in 64-bit arithmetic so a large offset plus size cannot wrap. For
                    // example, offset 1000 with size 500 in a 1200-byte file fails here before any
                    // read.
                    throw new CorruptResourceException(index, this,
                        new InvalidDataException(
                            $"Resource at offset {index.Offset} with size {index.Size} exceeds the package length of {rfs.Length} bytes."));
                }

                rfs.Seek((long)index.Offset, SeekOrigin.Begin);
                // Size is the stored, possibly compressed, length; decompression below yields
                // SizeDecompressed bytes.
                data = new byte[(int)index.Size];
                rfs.Read(data, 0, data.Length);
            }

            // Decompress if necessary
            if (index.Compressed)
            {
                try
                {
                    if (index.CompressionType == DBPFCompressionType.Zlib)
                    {
                        // An entry marked Zlib whose data does not begin with 0x78, the usual zlib
                        // header byte, but has 0xFB as its second byte is switched to
                        // InternalCompression. The change is made on the index entry itself, so it
                        // persists.
                        if (data[0] != 0x78 && data[1] == 0xFB)
                        {
                            index.CompressionType = DBPFCompressionType.InternalCompression;
                        }
                    }
                    // Decompression goes through the current Compressor with the expected output
                    // length.
                    data = Decompress(data, index.SizeDecompressed, index.CompressionType);

                    // Test Decompression for corruption
                    if (data.Length != index.SizeDecompressed)
                    {
                        // A short result is treated as corruption; for example, SizeDecompressed
                        // 4096 with 4000 bytes produced fails here.
                        throw new ResourceException(index, this,
                            new InvalidDataException(
                                $"Expected {index.SizeDecompressed} bytes but only found {data.Length}."));
                    }
                }
                catch (Exception ex)
                {
                    // Any decompression failure, including the length check above, is rethrown as
                    // a CorruptResourceException for this entry.
                    throw new CorruptResourceException(index, this, ex);
                }
            }

            // Create the resource and add it to the loaded resource list
            IPackedResource resource = (IPackedResource) Activator.CreateInstance(t);
            // The key is set before Read so the resource knows its identity while parsing.
            resource.Key.Set(index);
            using (MemoryStream ms = new MemoryStream(data))
            {
                resource.Read(ms);
                resource.IsChanged = false;
                // As with type conversion, a parser that leaves bytes unread marks the resource
                // unreadable instead of returning partial data.
                if (ms.Position != ms.Length)
                {
                    throw new UnreadableResourceException(index, this);
                }
            }

            if (ProfileResourceAllocations)
                Profiler.Add(resource);

            //Changing the key to make sure the resource stays at its index.
            if (!resource.Key.Equals(index))
            {
                // Read may have changed the key from the data; it is put back so the object stays
                // bound to the index entry it came from.
                resource.Key.Set(new ResourceKey(index));
            }

            if (cache && !nocache)
            {
                // Only a cached resource is subscribed to, so changes to a resource fetched with
                // nocache or with caching off raise no package events and are not saved.
                loadedResources[resource.Key] = resource;
                SubscribeToResourceChanges(resource);
            }

            return resource;
        }

        /// <summary>
        /// Merged means at least one live manifest entry; deleted manifest records do not count.
        /// </summary>
        public bool IsMerged => FindAllByType(BRADATOMergedPackageManifest.Type).Any(x => x.CompressionType != DBPFCompressionType.DeletedRecord);

        public IEnumerable<IDBPFResourcePointer> FindAll() => entries.Items;

        /// <summary>
        /// The Find methods forward to the entry storage, which owns the lookup logic.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> FindAllByType(uint typeId) => entries.FindAllByType(typeId);

        public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance) => entries.FindAllByInstance(instance);

        public IEnumerable<IDBPFResourcePointer> FindByTypes(params uint[] types) => entries.FindByTypes(types);

        public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint typeId, ulong instance) => entries.FindByTypeAndInstance(typeId, instance);

        /// <summary>
        /// Same lookup as FindEntry, so an override of FindEntry changes this too.
        /// </summary>
        public IDBPFResourcePointer FindKey(IResourceKey key)
        {
            return FindEntry(key);
        }

        public void Dispose()
        {
            // Disposal only flushes the cache; it does not save.
            Flush();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        public string GetName(ulong instance)
        {
            // Name maps are searched in index order and the first live map holding the instance
            // wins; null means no map names it.
            foreach (IDBPFResourcePointer entry in Entries)
            {
                if (entry.Type == NameMapResource.Type && entry.CompressionType != DBPFCompressionType.DeletedRecord)
                {
                    // Fetching goes through the cache, so each name map is parsed at most once
                    // while caching is on.
                    NameMapResource nameMap = this.FetchResource<NameMapResource>(entry);
                    NameMapResource.Entry item = nameMap.Entries.FirstOrDefault(x => x.Instance == instance);
                    if (item != null)
                    {
                        return item.Name;
                    }
                }
            }

            return null;
        }

        public void SetName(ulong instance, string value)
        {
            NameMapResource nameMap = null;
            foreach (IDBPFResourcePointer entry in Entries)
            {
                if (entry.Type == NameMapResource.Type && entry.CompressionType != DBPFCompressionType.DeletedRecord)
                {
                    // With caching on, this is the cached object, so editing its entries below
                    // marks a change that the next Save writes.
                    NameMapResource res = this.FetchResource<NameMapResource>(entry);
                    if (nameMap == null)
                    {
                        nameMap = res;
                    }

                    // Deleted name maps are skipped, as in GetName. The first map that already
                    // holds the instance is updated in place. Otherwise the new name goes into the
                    // first map seen.
                    NameMapResource.Entry item = res.Entries.FirstOrDefault(x => x.Instance == instance);
                    if (item != null && item.Instance == instance)
                    {
                        item.Name = value;
                        return;
                    }
                }
            }

            // we did not find a translation for the specified instance. let's use the first nmap found or assume there isn't one.
            if (nameMap == null)
            {
                // With no live name map at all, a new one is created and added under its default
                // key.
                nameMap = new NameMapResource();
                Add(nameMap);
            }

            // The new name is appended to the first map seen, or to the map just created.
            nameMap.Entries.Add(new NameMapResource.Entry()
            {
                Instance = instance,
                Name = value
            });

            // mark any resources as 'needing reload' that are moving through here.
            foreach (IPackedResource resource in loadedResources.Values)
            {
                // Each cached resource with this instance gets ResourceUpdated, so views showing
                // its name refresh; the in-place update above returns without raising these.
                if (resource.Key.Instance == instance)
                {
                    OnResourceUpdated(resource);
                }
            }
        }

        // Reads the index table
        public void ReadIndexTable()
        {
            // Reading needs a named file; the constructor calls this only when the file exists.
            if (string.IsNullOrEmpty(Filename))
            {
                throw new InvalidOperationException("No file loaded found");
            }

            List<IDBPFResourcePointer> newIndexEntries = new List<IDBPFResourcePointer>();
            using (FileStream fs = File.OpenRead(Filename))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    // prepare to read the new file. assumes tht the package file is clean & empty.
                    Flush();
                    // Cached resources and index entries are both dropped first, so the package
                    // reflects only the file afterwards.
                    entries.Clear();

                    // Reads the header of the file
                    try
                    {
                        Header.Read(fs);
                    }
                    catch (NotASimsPackageException ex)
                    {
                        // The package is attached to the exception so callers can tell which file
                        // failed.
                        ex.Package = this;
                        throw;
                    }

                    // Seeks to the index record start position
                    fs.Seek(Header.IndexRecordPosition, SeekOrigin.Begin);

                    // Reads the index flags
                    indexFlags = (IndexFlags)reader.ReadUInt32();

                    // Reads the static type, group, and detailed instance
                    if (indexFlags.HasFlag(IndexFlags.ConstantType))
                    {
                        // Each constant field is read only when its flag is set, in the order
                        // type, group, high instance word.
                        staticKey.Type = reader.ReadUInt32();
                    }

                    if (indexFlags.HasFlag(IndexFlags.ConstantGroup))
                    {
                        staticKey.Group = reader.ReadUInt32();
                    }

                    if (indexFlags.HasFlag(IndexFlags.ConstantInstanceEx))
                    {
                        // The constant high instance word is kept in the top 32 bits of
                        // staticKey.Instance, where the loop below reads it back.
                        staticKey.Instance |= (ulong)reader.ReadUInt32() << 32;
                    }

                    // Reads the index table
                    bool constantType = indexFlags.HasFlag(IndexFlags.ConstantType);
                    bool constantGroup = indexFlags.HasFlag(IndexFlags.ConstantGroup);
                    bool constantInstanceEx = indexFlags.HasFlag(IndexFlags.ConstantInstanceEx);

                    // Each record holds type, group and high instance word unless flagged
                    // constant, then low instance word, offset, size and decompressed size.
                    for (int i = 0; i < Header.IndexRecordEntryCount; i++)
                    {
                        DBPFResourcePointer resource = new DBPFResourcePointer();
                        ResourceKey key = new ResourceKey();
                        key.Type = constantType ? staticKey.Type : reader.ReadUInt32();
                        key.Group = constantGroup ? staticKey.Group : reader.ReadUInt32();

                        ulong InstanceType = constantInstanceEx ? staticKey.Instance >> 32 : reader.ReadUInt32();
                        uint InstanceId = reader.ReadUInt32();

                        // The two 32-bit halves form the 64-bit instance; for example, high
                        // 0x00000001 and low 0x00000002 give 0x0000000100000002.
                        key.Instance = (InstanceType << 32) + InstanceId;

                        resource.Key = key;

                        resource.Offset = reader.ReadUInt32();
                        uint size = reader.ReadUInt32();
                        // The top bit of the size field is a flag, not part of the length; for
                        // example, 0x80000400 gives Size 0x400 (1024).
                        resource.Size = size & 0x7FFFFFFF;
                        resource.SizeDecompressed = reader.ReadUInt32();

                        // Only records with that top bit carry the trailing compression type and
                        // committed fields; others keep the pointer's defaults for both.
                        if ((size & 0x80000000) > 0)
                        {
                            resource.CompressionType = (DBPFCompressionType)reader.ReadUInt16();
                            resource.Committed = reader.ReadUInt16();
                        }

                        newIndexEntries.Add(resource);
                    }
                }
            }

            // add all entries in one go to be a bit more performant.
            entries.AddEntries(newIndexEntries);
        }

        /// <summary>
        /// Pairs with UnsubscribeToResourceChanges; every cached resource should be subscribed
        /// exactly once, or events would be raised more than once.
        /// </summary>
        private void SubscribeToResourceChanges(IPackedResource r)
        {
            r.PropertyChanged += ResourcePropertyChanged;
            r.KeyChanged += ResourceKeyChanged;
        }

        /// <summary>
        /// Null is ignored so callers can pass cache lookups without checking.
        /// </summary>
        private void UnsubscribeToResourceChanges(IPackedResource r)
        {
            if (r != null)
            {
                r.PropertyChanged -= ResourcePropertyChanged;
                r.KeyChanged -= ResourceKeyChanged;
            }
        }

        /// <summary>
        /// Keeps the cache and the index keyed by the resource's new key, so fetches, saves and
        /// lookups by the new key find it.
        /// </summary>
        private void ResourceKeyChanged(object sender, ResourceKeyChangedEventArgs e)
        {
            IPackedResource r = (IPackedResource)sender;

            // The cache slot moves from the old key to the new one.
            loadedResources.Remove(e.From);
            loadedResources[e.To] = r;

            IDBPFResourcePointer index = entries.FindKey(e.From);
            if (index != null)
            {
                // The entry is taken out of storage before its key changes and added back after,
                // so any key lookup the storage keeps is rebuilt under the new key.
                entries.Remove(index);
                index.Set(e.To);
                entries.Add(index);
            }
        }

        /// <summary>
        /// saves a temporary package
        /// </summary>
        /// <param name="outFile">The output file</param>
        /// <param name="tmp">The temporary file</param>
        /// <param name="pkgStream">The package stream</param>
        private void SaveTempPackage(string outFile, string tmp, Stream pkgStream)
        {
            // open our stream, set the length and save
            using (FileStream tmpStream = File.Create(tmp))
            {
                // set the final size
                long finalSize = DefragmentedSize;

                // set the length of our file to add space for the index table, header and extra bytes
                tmpStream.SetLength(finalSize);

                // Sets our index flags to nothing
                indexFlags = IndexFlags.None;

                // Creates a new resource key
                staticKey = new ResourceKey();

                // Write our resource data
                tmpStream.Seek(96, SeekOrigin.Begin);
                // Data is written from byte 96 onward, after the header area; WriteHeader fills
                // that area later.
                WriteDataStream(pkgStream, tmpStream);

                // Write our index table
                WriteIndexTable(tmpStream);

                // Write our header
                WriteHeader(tmpStream);

                // Save only if we're specifying a different filename
                if (outFile != null)
                {
                    // A new output name is adopted before Save copies the temp file, so the copy
                    // goes to outFile and later loads read from it.
                    Filename = outFile;
                }
            }
        }

        /// <summary>
        /// Must run after WriteIndexTable, which sets the index position and size this header
        /// records.
        /// </summary>
        public void WriteHeader(FileStream tmpStream)
        {
            Header.IndexRecordEntryCount = (uint) EntryCount;
            long backup = tmpStream.Position;
            tmpStream.Seek(0, SeekOrigin.Begin);
            Header.Write(tmpStream);
            // The position is restored so the caller's stream state is unchanged.
            tmpStream.Position = backup;
        }

        /// <summary>
        /// Call with the stream positioned just after the resource data; that position is recorded
        /// as the index start.
        /// </summary>
        public void WriteIndexTable(FileStream tmpStream)
        {
            // The writer is not disposed, since disposing a BinaryWriter also closes its stream,
            // which the caller still uses.
            BinaryWriter writer = new BinaryWriter(tmpStream);

            // Offsets are stored as 32-bit values, so packages larger than 4 GiB cannot be
            // written.
            Header.IndexRecordPosition = (uint)tmpStream.Position;

            // Placeholder for flags
            writer.Write((int)0);

            // After the reset to IndexFlags.None, neither constant block is written, and each
            // record carries its own type and group.
            if (indexFlags.HasFlag(IndexFlags.ConstantType))
            {
                writer.Write(staticKey.Type);
            }

            if (indexFlags.HasFlag(IndexFlags.ConstantGroup))
            {
                writer.Write(staticKey.Group);
            }

            foreach (IDBPFResourcePointer entry in Entries)
            {
                // Write the info we need
                if (!indexFlags.HasFlag(IndexFlags.ConstantType))
                {
                    writer.Write(entry.Type);
                }

                if (!indexFlags.HasFlag(IndexFlags.ConstantGroup))
                {
                    writer.Write(entry.Group);
                }

                // Set Instance H and Instance L
                uint hi = (uint)((entry.Instance & 0xFFFFFFFF00000000) >> 32);
                uint lo = (uint)(entry.Instance & 0xFFFFFFFF);
                // High word is written before low, matching the order ReadIndexTable reads them
                // back.
                writer.Write(hi);
                writer.Write(lo);

                writer.Write(entry.Offset);
                // The size flag is always set, so every written record has the compression type
                // and committed fields that follow and the reader always reads them.
                writer.Write(entry.Size | 0x80000000);
                writer.Write(entry.SizeDecompressed);
                // Each record with no constant fields is 32 bytes; with the 4-byte flags word,
                // that is what DefragmentedSize reserves.
                ushort ct = (ushort)entry.CompressionType;
                writer.Write(ct);
                writer.Write(entry.Committed);
            }

            // Write size of index record
            long endofindex = tmpStream.Position;
            // Index size is the flags word plus all records: 4 + 32 × EntryCount while no constant
            // fields are written.
            Header.IndexRecordSize = (uint)(endofindex - Header.IndexRecordPosition);

            // Make sure the file is the right size
            if (endofindex != tmpStream.Length)
            {
                // The length preset from DefragmentedSize can differ from what was written, since
                // recompression changes sizes, so the file is cut to end at the index.
                tmpStream.SetLength(endofindex);
            }
        }

        // Writes the resource data for the tmp package
        private void WriteDataStream(Stream srcStream, FileStream finalStream)
        {
            // reset our package and fill our package composition
            foreach (IDBPFResourcePointer index in Entries)
            {
                // Entries are written in index order, each starting where the last ended, and each
                // entry's Offset is updated to its new position.
                if (loadedResources.TryGetValue(index, out IPackedResource resource))
                {
                    // Save the resources changes
                    index.Offset = (uint)finalStream.Position;
                    // A resource that implements IWriteResourceStream writes its own bytes and
                    // updates the index itself; others go through compression in
                    // WriteResourceStream.
                    if (resource is IWriteResourceStream customWriter)
                    {
                        customWriter.WriteResourceStream(finalStream, resource, index);
                    }
                    else
                    {
                        WriteResourceStream(finalStream, resource, index);
                    }
                    // Temporary resources are dropped from the cache once written, so they are not
                    // kept after the save.
                    if (resource is ITemporaryResource)
                    {
                        loadedResources.Remove(resource.Key);
                    }
                }
                else if (srcStream is FileStream)
                {
                    // Same 64-bit bounds check as FetchResource, against the source file's length.
                    if ((long)index.Offset + index.Size > srcStream.Length)
                    {
                        throw new CorruptResourceException(index, this,
                            new InvalidDataException(
                                $"Resource at offset {index.Offset} with size {index.Size} exceeds the package length of {srcStream.Length} bytes."));
                    }

                    // Old bytes are read from the old offset first; the offset is overwritten only
                    // afterwards, so this order must stay.
                    srcStream.Seek(index.Offset, SeekOrigin.Begin);
                    byte[] data = new byte[(int)index.Size];
                    srcStream.Read(data, 0, data.Length);
                    // The raw bytes are copied unchanged, so the entry's sizes and compression
                    // type stay valid.
                    index.Offset = (uint)finalStream.Position;
                    entries.UpdateIndex(index);
                    finalStream.Write(data, 0, data.Length);
                }
                else
                {
                    // Reached when an entry is neither cached nor copyable, such as a new package
                    // with unloaded entries or a missing file.
                    if (!File.Exists(Filename) && !string.IsNullOrEmpty(Filename))
                    {
                        throw new FileNotFoundException("Unable to find package ", Filename);
                    }
                    else
                    {
                        throw new InvalidOperationException("An unknown error has occurred saving your .package");
                    }
                }
            }
        }

        /// <summary>
        /// Serializes one resource, compresses it with the entry's compression type, writes the
        /// stored bytes and updates the entry's sizes.
        /// </summary>
        private void WriteResourceStream(FileStream finalStream, IPackedResource resource, IDBPFResourcePointer index)
        {
            // Prepare everything
            byte[] data = null;

            // Get the data
            using (MemoryStream ms = new MemoryStream())
            {
                resource.Write(ms);

                data = new byte[ms.Length];

                ms.Position = 0;

                ms.Read(data, 0, data.Length);
            }

            // SizeDecompressed is always the serialized length, whatever form is stored.
            index.SizeDecompressed = (uint)data.Length;

            // Payloads of four bytes or fewer are stored uncompressed without trying compression.
            if (data.Length > 4)
            {
                byte[] compressedData = Compress(data, index.CompressionType);

                // If compression doesn't compress set it to be uncompressed instead
                if (compressedData == null || compressedData.Length >= data.Length)
                {
                    // Compression that fails or does not shrink the data is abandoned; for
                    // example, 1000 bytes compressing to 1200 are stored as the original 1000 and
                    // marked Uncompressed.
                    index.CompressionType = DBPFCompressionType.Uncompressed;
                }
                else
                {
                    data = compressedData;
                }
            }
            else
            {
                index.CompressionType = DBPFCompressionType.Uncompressed;
            }

            // Size is the stored length, compressed or not, so offsets of later entries stay
            // consistent.
            index.Size = (uint)data.Length;
            entries.UpdateIndex(index);
            finalStream.Write(data, 0, data.Length);
            // Once its bytes are on disk the resource counts as unchanged, which drops it from
            // ChangedResources.
            resource.IsChanged = false;
        }

        /// <summary>
        /// Any property change on a subscribed resource is forwarded as ResourceUpdated; the sender
        /// is cast to PackedResource.
        /// </summary>
        private void ResourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PackedResource resource = (PackedResource)sender;
            OnResourceUpdated(resource);
        }

        /// <summary>
        /// Delegates to the current Compressor, so replacing it changes how every later fetch
        /// decodes data.
        /// </summary>
        public byte[] Decompress(byte[] data, uint length, DBPFCompressionType type)
        {
            return Compressor.Decompress(data, length, type);
        }

        /// <summary>
        /// Delegates to the current Compressor; WriteResourceStream treats a null result as "store
        /// uncompressed".
        /// </summary>
        public byte[] Compress(byte[] data, DBPFCompressionType type)
        {
            return Compressor.Compress(data, type);
        }

        /// <summary>
        /// Without a readable manifest nothing is removed; otherwise every manifest-type entry,
        /// deleted records included, is removed.
        /// </summary>
        public void ClearManifest()
        {
            if (Manifest == null)
            {
                return;
            }

            // The matches are copied to an array first, because Remove changes the entry storage
            // being enumerated.
            foreach (IDBPFResourcePointer item in FindAllByType(BRADATOMergedPackageManifest.Type).ToArray())
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Runs the filter lazily over the live index, so results reflect entries at enumeration
        /// time.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector)
        {
            return Entries.Where(selector);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised for replaced resources, property changes and name changes, carrying the affected
        /// resource.
        /// </summary>
        protected virtual void OnResourceUpdated(IPackedResource r)
        {
            ResourceUpdated?.Invoke(this, new ResourceUpdatedEventArgs(r));
        }

        /// <summary>
        /// Raised only when Add creates a new index entry, with a one-item list of that pointer.
        /// </summary>
        protected virtual void OnResourceAdded(IDBPFResourcePointer r)
        {
            CollectionChanged?.Invoke(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                System.Collections.Specialized.NotifyCollectionChangedAction.Add, new[] { r }.ToList()));
        }

        /// <summary>
        /// Raised by Remove after the entry has left the index.
        /// </summary>
        protected virtual void OnResourceRemoved(IDBPFResourcePointer r)
        {
            CollectionChanged?.Invoke(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                System.Collections.Specialized.NotifyCollectionChangedAction.Remove, new[] { r }.ToList()));
        }

        /// <summary>
        /// Every key lookup in this class, including Remove and FetchResource by key, goes through
        /// this virtual method.
        /// </summary>
        public virtual IDBPFResourcePointer FindEntry(IResourceKey key) => entries.FindKey(key);

        public void AddEntry(IDBPFResourcePointer entry) => entries.Add(entry);

        public void RemoveEntry(IDBPFResourcePointer entry) => entries.Remove(entry);

        /// <summary>
        /// Shows the type name, the hash code as eight hex digits and the file name, for example
        /// "[DBPFPackage 0012ABCD] C:\pkg.package".
        /// </summary>
        public override string ToString() => $"[{GetType().Name} {GetHashCode():X8}] {Filename}";
    }
}

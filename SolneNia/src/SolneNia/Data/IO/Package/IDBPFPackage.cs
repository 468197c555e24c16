namespace SolneNia.Data.IO.Package
{
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.ComponentModel;
  using Core;

  /// <summary>
  /// A package is both an entry query and a name map, and raises collection and property change
  /// events so bound views refresh when entries are added or removed.
  /// </summary>
  public interface IDBPFPackage : INotifyCollectionChanged, INotifyPropertyChanged, IDisposable,
    IPackageEntryQuery, INameMap
  {
    event EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;

    bool IsMerged { get; }

    DBPFHeader Header { get; }

    /// <SUMMARY>
    /// Should this package cache resources loaded from FetchResource?
    /// </SUMMARY>
    bool Cache { get; set; }

    string Filename { get; set; }

    IEnumerable<IDBPFResourcePointer> Entries { get; }

    // disk size of the package
    long DiskSize { get; }

    // size of the index block
    long IndexSize { get; }

    // size of the data stream
    long DataStreamSize { get; }

    // size of the package after defragmentation
    long DefragmentedSize { get; }

    // number of bytes of the package that are fragmented
    long FragmentedSize { get; }

    /// <summary>
    /// Compression defaults to Zlib; pass Uncompressed to store the resource raw.
    /// </summary>
    void Add(IPackedResource resource, DBPFCompressionType compression_type = DBPFCompressionType.Zlib);

    void Remove(IPackedResource resource);

    void Remove(IResourceKey key);

    void Flush();

    void Defragment();

    /// <summary>
    /// A null output file is passed unless the caller names one; the inline and temp file arguments
    /// are optional too.
    /// </summary>
    void Save(string out_file = null, bool inline = false, string temp_file = null);

    T FetchResource<T>(IResourceKey key) where T : class, IPackedResource, new();

    /// <summary>
    /// The overload with nocache lets a single fetch skip the cache even when Cache is true.
    /// </summary>
    T FetchResource<T>(IResourceKey key, bool nocache = false) where T : class, IPackedResource, new();

    T FetchResource<T>(IDBPFResourcePointer index) where T : class, IPackedResource, new();

    T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false) where T : class, IPackedResource, new();

    IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false);

    IPackedResource FetchResource(Type t, IDBPFResourcePointer key, bool nocache = false);

    /// <summary>
    /// Drops cached resources that have no pending changes, keeping the edited ones until save.
    /// </summary>
    void ClearUnmodified();
  }
}

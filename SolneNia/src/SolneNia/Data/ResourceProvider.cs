using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data
{
  /// <summary>
  /// Base class representing an object that can obtain a resource (for example, read from a package)
  /// </summary>
  /// <remarks>
  /// <para>
  /// We have the possibility for PackageResourceProvider (mostly for viewing things packed into the package files
  /// with DBPF format, FolderResourceProvider (useful for resource trees that aren't associated with a package)
  /// and VfsResourceProvider (a means for merging the results of the above two classes).
  /// </para>
  /// <para>
  /// Additional extensions might add support for other formats of file as well as cached values that you can obtain
  /// from some other network resource).
  /// </para>
  /// <para>
  /// Members are virtual so that you can enter a null value for the type_id and list all types that are found in the resource, as an example.
  /// </para>
  /// </remarks>
  public abstract class ResourceProvider : IResourceProvider
  {
    /// <summary>
    /// Keyed by handle alone, so a hit depends only on the handle's type, group and instance.
    /// </summary>
    private readonly Dictionary<IResourceHandle, IPackedResource> mCache;

    protected ResourceProvider()
    {
      mCache = new Dictionary<IResourceHandle, IPackedResource>();
    }

    /// <summary>
    /// If true, resources will be held in memory. Otherwise, an io operation is performed every time they are needed
    /// </summary>
    public bool Caching { get; set; }

    /// <summary>
    /// Find a specific resource by a number of criteria.
    /// </summary>
    /// <param name="typeId">Type reference</param>
    /// <param name="groupId">Group reference</param>
    /// <param name="instanceId">Instance</param>
    public abstract IResourceHandle Find(uint typeId, uint groupId, ulong instanceId);
    public IResourceHandle Find(IResourceKey resourceKey)
    {
      if (resourceKey == null) return null;
      return Find(resourceKey.Type, resourceKey.Group, resourceKey.Instance);
    }
    /// <summary>
    /// Any group matches, and the winner is whichever comes first in FindAll's order.
    /// </summary>
    public IResourceHandle Find(uint typeId, ulong instanceId)
    {
      return FindAll(typeId, null, instanceId).FirstOrDefault();
    }
    public IEnumerable<IResourceHandle> FindAllByType(uint typeId)
    {
      // Both remaining filters default to null, so only type is constrained.
      return FindAll(typeId, null);
    }
    public IEnumerable<IResourceHandle> FindAllByGroup(uint groupId)
    {
      return FindAll(null, groupId, null);
    }
    public IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId)
    {
      return FindAll(null, null, instanceId);
    }
    public IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false)
    {
      return FindAll(null, null, null, name, exactName);
    }

    /// <summary>
    /// Find a set of resources by any number of criteria.
    /// </summary>
    /// <param name="typeId">Optional: 4-byte type reference describing the stored data within</param>
    /// <param name="groupId">Optional: 4-byte group reference describing the stored data within</param>
    /// <param name="instanceId">Optional instance</param>
    /// <param name="name">Optional name which correlates to the File Table's "original name" string value</param>
    /// <param name="exactName">If false, searches for name with SQL LIKE expression</param>
    public abstract IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false);

    /// <summary>
    /// Retrieve a resource that's of a known type. Since each resource type is a class, we can use generics to retrieve a resource of a specific type.
    /// </summary>
    public TResource GetResourceData<TResource>(IResourceHandle resourceHandle, bool useDefault) where TResource : class, IPackedResource, new()
    {
      // Throws InvalidCastException if the data returned, cached or fetched, is not a TResource.
      return (TResource)GetResourceData(typeof(TResource), resourceHandle, useDefault);
    }

    /// <summary>
    /// Retrieve a data stream's data.
    /// </summary>
    /// <param name="t">The abstract resource type you want to return</param>
    /// <param name="resourceHandle">The set of keys.</param>
    /// <param name="useDefault">Should we return a default/null/empty type if the file isn't found?</param>
    /// <returns>A resource that can be cast to the type that you desire.</returns>
    public IPackedResource GetResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
    {
      // The cache is consulted only while Caching is true, and its key ignores t. Whatever the
      // first fetch stored for a handle is returned for later requests of any type.
      var retVal = (this.Caching && mCache.ContainsKey(resourceHandle)) ? mCache[resourceHandle] : FetchResourceData(t, resourceHandle, useDefault);
      // Null results are not stored, so a missing resource is fetched again on every call. Turning
      // Caching off leaves existing entries in place, and they are used again once it is turned
      // back on.
      if (this.Caching && retVal != null) mCache[resourceHandle] = retVal;
      return retVal;
    }

    /// <summary>
    /// When you implement a ResourceProvider using this base class, you need to make this happen, and nowhere else do you need to worry
    /// about the type of the data that you are returning.
    /// </summary>
    protected abstract IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault);

    public virtual void Dispose()
    {
      
    }
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data
{
  /// <summary>
  /// ResourceProviderBase classes are an abstract representation of a datasource from which you can obtain various resources.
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
  /// Members are all public so that you can enter a null value for the type_id and list all types that are found in the resource, as an example.
  /// </para>
  /// </remarks>
  public abstract class PackageResourceProviderBase : ResourceProvider, PackedResourceDB
  {
    /// <summary>
    /// Represents the internal DBPF package that provides data for this class.
    /// </summary>
    public abstract IDBPFPackage Package { get; }

    /// <summary>
    /// Returns null when the package has no entry with exactly this type, group and instance.
    /// Otherwise the package pointer is wrapped in a handle owned by this provider.
    /// </summary>
    public override IResourceHandle Find(uint type_id, uint group_id, ulong instance_id)
    {
      ResourceHandle retVal = null;
      ResourceKey needle = new ResourceKey(type_id, group_id, instance_id);
      IDBPFResourcePointer hay = Package.FindKey(needle);
      if (hay != null) retVal = new PackageResourceHandle(this, hay);
      return retVal;
    }

    /// <summary>
    /// Save a certain key/resource pair to a particular location in this container.
    /// </summary>
    /// <param name="key">Key for resource being saved.</param>
    /// <param name="resource">Resource being saved.</param>
    public virtual void Save(IResourceKey key, IPackedResource resource)
    {
      // By default, PackedResourceContainers don't support saving since they are read only.
      // To support this, the inheriting class needs to provide a way to add new resources and toggle the read-only flag.
    }

    /// <summary>
    /// Write the package to disk.
    /// </summary>
    public void Commit()
    {
      // Writes through the current Package. Save above does nothing by default, so without an
      // override this only persists changes made to the package directly.
      Package.Save();
    }

    public class PackageResourceHandle : ResourceHandle
    {
      #region constructors
      public PackageResourceHandle(ResourceProvider provider, IDBPFResourcePointer packageResourcePointer)
        : base(provider)
      {
        PackageResourcePointer = packageResourcePointer;
      }
      #endregion

      #region properties
      public override ulong Instance { get { return PackageResourcePointer.Instance; } set { PackageResourcePointer.Instance = value; } }
      public override uint Group { get { return PackageResourcePointer.Group; } set { PackageResourcePointer.Group = value; } }
      public override uint Type { get { return PackageResourcePointer.Type; } set { PackageResourcePointer.Type = value; } }
      /// <summary>
      /// This only works while Provider is a PackageResourceProviderBase; any other provider makes
      /// this cast throw.
      /// </summary>
      public string PackageName { get { return ((PackageResourceProviderBase) Provider).Package.Filename; } }

      public IDBPFResourcePointer PackageResourcePointer { get; }
      #endregion
    }

    public override IEnumerable<IResourceHandle> FindAll(uint? type_id = null, uint? group_id = null, ulong? instance_id = null, string name = null, bool exact_name = false)
    {
      IQueryable<IDBPFResourcePointer> bustout = null;
      // A type filter uses the package's own type lookup. Without one, every entry is scanned, and
      // the group and instance filters below run in memory over the result.
      if (type_id.HasValue)
      {
        bustout = Package.FindAllByType(type_id.Value).AsQueryable();
      } else {
        bustout = Package.FindAll().AsQueryable();
      }

      if (group_id.HasValue) bustout = bustout.Where(x => x.Group == group_id);
      if (instance_id.HasValue) bustout = bustout.Where(x => x.Instance == instance_id);

      // Results are deferred, so each enumeration re-runs the lookup and builds new handle
      // objects. Those handles still compare equal by key.
      return bustout.Select(x => new PackageResourceHandle(this, x));
    }

    protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
    {
      // Only handles of this nested type carry a package pointer, so any other handle type throws
      // here.
      var r = (PackageResourceHandle)resourceHandle;
      return Package.FetchResource(t, r.PackageResourcePointer);
    }
  }
}

using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data
{
  /// <summary>
  /// Represents a "handle" to a resource that can be retrieved from a ResourceProvider class.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Inheriting classes will implement the necessary logic to get, and possibly put back, data from a ResourceProvider.
  /// This includes information like the location of the data within the provider as well as a reference to the
  /// Provider itself.
  /// </para>
  /// <para>
  /// Effectively, they are a way to say, "Oh hey, method that wants a Resource! I have one that's
  /// associated with a resource provider that can get you a Resource on request!" (or something like that).
  /// </para>
  /// </remarks>
  public abstract class ResourceHandle : DataObject, IResourceHandle
  {
    protected ResourceHandle(IResourceProvider provider)
    {
      Provider = provider;
    }

    /// <summary>
    /// Compares only type, group and instance, so the providers behind the keys play no part.
    /// </summary>
    public bool Equals(IResourceKey x, IResourceKey y)
    {
      return x.Instance == y.Instance && x.Type == y.Type && x.Group == y.Group;
    }

    public int GetHashCode(IResourceKey obj)
    {
      return obj.GetHashCode();
    }

    #region properties

    public IResourceProvider Provider { get; }

    /// <summary>
    /// A resource instance identifies a particular resource.
    /// 
    /// It is an arbitrary 8byte integer.
    /// </summary>
    public abstract ulong Instance { get; set; }
    /// <summary>
    /// A resource group represents the particular group that a resource instance is associated with.
    /// 
    /// It is an arbitrary 4byte integer.
    /// </summary>
    public abstract uint Group { get; set; }
    /// <summary>
    /// A 4-byte (uint) type reference describing the data stored within. If you want the string format,
    /// you should use the methods in TGIBlock.
    /// </summary>
    public abstract uint Type { get; set; }
    #endregion

    #region overridden methods
    /// <summary>
    /// Provider is ignored, so handles for the same key from different providers are equal. They
    /// therefore share one entry in a cache keyed by handle.
    /// </summary>
    public bool Equals(IResourceKey other)
    {
      return Instance == other.Instance && Type == other.Type && Group == other.Group;
    }

    /// <summary>
    /// Implements a retrieval of resource data using the ResourceProvider that relates to this handle
    /// </summary>
    public IPackedResource Data(Type t)
    {
      // Provider must be a ResourceProvider, or the 'as' yields null and this throws
      // NullReferenceException. useDefault is always false on this path.
      return (Provider as ResourceProvider).GetResourceData(t, this, false);
    }

    public TResource Data<TResource>() where TResource : class, IPackedResource, new()
    {
      return (Provider as ResourceProvider).GetResourceData<TResource>(this, false);
    }

    /// <summary>
    /// When implemented, saves a change to the file, *whether it's a rename or an addition*
    /// </summary>
    public virtual void Save()
    {
      // By default, the resource is read-only, unless the implementing ResourceHandle class provides a mechanism otherwise.
    }

    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      if (ReferenceEquals(this, obj)) return true;
      return Equals((IResourceKey)obj);
    }

    /// <summary>
    /// The setters are abstract, so whether this changes anything depends on the subclass.
    /// </summary>
    public void Set(IResourceKey other)
    {
      Type = other.Type;
      Group = other.Group;
      Instance = other.Instance;
    }

    public override int GetHashCode()
    {
      return ResourceKey.GenerateResourceKeyHashCode(this);
    }

    /// <summary>
    /// Sorts by instance first, then type, then group. For example, instance 1 with type 9 sorts
    /// before instance 2 with type 0.
    /// </summary>
    public int CompareTo(IResourceKey other)
    {
      int retVal = Instance.CompareTo(other.Instance);
      if (retVal == 0) retVal = Type.CompareTo(other.Type);
      if (retVal == 0) retVal = Group.CompareTo(other.Group);
      return retVal;
    }

    public override string ToString()
    {
      // Prints fixed-width hex: type 0x1, group 0x2 and instance 0x3 give
      // [00000001:00000002:0000000000000003].
      return $"[{Type:X8}:{Group:X8}:{Instance:X16}]";
    }
    #endregion
  }
}

/*
 * Combines an ordered list of providers and presents them as one provider. Find asks each provider
 * in list order and returns the first non-null handle, so earlier providers shadow later ones.
 * FindAll lazily chains every provider's results in list order without removing duplicates. The
 * collection members pass straight through to the underlying list, which is kept by reference.
 * Reading data goes back through each handle's own provider.
 */
using System;
using SolneNia.Data.IO.Core;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data
{
  public class ResourceContext : ResourceProvider, ICollection<ResourceProvider>
  {
    public class CompositeResourceHandle : ResourceHandle
    {
      private readonly ResourceHandle mBasis;

      public CompositeResourceHandle(ResourceProvider provider, ResourceHandle basis)
        : base(provider)
      {
        mBasis = basis;
      }

      public override ulong Instance { get { return mBasis.Instance; } set { mBasis.Instance = value; } }

      public override uint Group { get { return mBasis.Group; } set { mBasis.Group = value; } }

      public override uint Type { get { return mBasis.Type; } set { mBasis.Type = value; } }
    }

    private readonly IList<ResourceProvider> mProviders;

    public ResourceContext() : this(new List<ResourceProvider>()) { }
    /// <summary>
    /// The list is not copied, so changes the caller makes to it later also change what this
    /// context searches.
    /// </summary>
    public ResourceContext(IList<ResourceProvider> providers)
    {
      mProviders = providers;
    }

    public void Add(ResourceProvider item)
    {
      mProviders.Add(item);
    }

    public void Clear()
    {
      mProviders.Clear();
    }

    public bool Contains(ResourceProvider item)
    {
      return mProviders.Contains(item);
    }

    public void CopyTo(ResourceProvider[] array, int arrayIndex)
    {
      mProviders.CopyTo(array, arrayIndex);
    }

    public int Count
    {
      get { return mProviders.Count; }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    public bool Remove(ResourceProvider item)
    {
      return mProviders.Remove(item);
    }

    public IEnumerator<ResourceProvider> GetEnumerator()
    {
      return mProviders.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mProviders.GetEnumerator();
    }

    protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
    {
      // Data calls GetResourceData on the handle's own provider. A handle from a member provider
      // is therefore read, and cached if enabled, by that member as well as by this context.
      return resourceHandle.Data(t);
    }

    public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
    {
      IResourceHandle retVal = null;

      foreach (var p in mProviders)
      {
        // A null result means "not here" and moves on to the next provider. If no provider
        // matches, null is returned.
        retVal = p.Find(typeId, groupId, instanceId);
        if (retVal != null) break;
      }

      return retVal;
    }

    public override IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
    {
      foreach (var provider in mProviders)
      {
        // Each provider is only queried once enumeration reaches it, so a caller that stops early
        // never touches the later providers.
        IEnumerable<IResourceHandle> result = provider.FindAll(typeId, groupId, instanceId, name, exactName);
        foreach (IResourceHandle t in result)
        {
          yield return t;
        }
      }
    }
  }
}

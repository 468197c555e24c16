using SolneNia.Core;
using SolneNia.Data.IO.Base;
using System.Xml.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Schema;
using SolneNia.Infrastructure;

namespace SolneNia.Data.IO.Core;

public class ResourceLink : IDeepCopy<ResourceLink>
{
    public LinkAccessLevel AccessLevel { get; set; }
    public IPackedResource Resource { get; set; }

    public override string ToString()
    {
        return GetType().Name;
    }

    /// <summary>
    /// Copying an ISerializable resource uses its own Copy; any other resource is replaced by an
    /// ExternalResource holding a copy of its Key, so a null Resource throws here.
    /// </summary>
    public ResourceLink Copy()
    {
        var copy = new ResourceLink()
        {
            AccessLevel = AccessLevel,
            Resource = Resource is ISerializable ? (IPackedResource) ((ISerializable) Resource).Copy() : new ExternalResource(this.Resource.Key.Copy())
        };

        return copy;
    }
}

/// <summary>
/// Typed view over the same stored Resource; the getter cast throws if another type was assigned
/// through the base property.
/// </summary>
public class ResourceLink<T> : ResourceLink where T : IPackedResource
{
    new public T Resource
    {
        get => (T) base.Resource;
        set => base.Resource = value;
    }
}

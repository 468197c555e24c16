namespace SolneNia.Data.IO.Core;

/// <summary>
/// ResourceLink's deep copy, kept apart from ResourceLink.cs because the copy extensions it calls
/// (System/DeepCopies.cs) wait on BRADATOJson; it comes into the build with them.
/// </summary>
public partial class ResourceLink : IDeepCopy<ResourceLink>
{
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

/*
 * Pairs a packed resource with an access level, and the generic subclass reads and writes that
 * same stored resource typed as T.
 */
using System.Xml.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Core;

public partial class ResourceLink
{
    public LinkAccessLevel AccessLevel { get; set; }
    public IPackedResource Resource { get; set; }

    public override string ToString()
    {
        return GetType().Name;
    }
}

public class ResourceLink<T> : ResourceLink where T : IPackedResource
{
    new public T Resource
    {
        // The cast throws when the stored resource is not a T.
        get => (T) base.Resource;
        set => base.Resource = value;
    }
}

/*
 * Shared metadata base for resources that expose a display name.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models;

public abstract class GenericContentMetadata<T> : ContentMetadata<T>
    where T : class, IPackedResource, IDisplayName, new()
{
    public string Name { get; set; }

    /// <summary>
    /// Copies the resource key's instance as a signed long, along with the resource's display name.
    /// </summary>
    protected override void DoInitialize(T resource, IResourceProvider resources, params object[] extra)
    {
        Instance = (long) resource.Key.Instance;
        Name = resource.DisplayName;
    }
}

/*
 * Event data that carries the packed resource an update concerns, and Resource can be reassigned
 * after construction.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Package;

public class ResourceUpdatedEventArgs : EventArgs
{
    public ResourceUpdatedEventArgs(IPackedResource resource)
    {
        Resource = resource;
    }

    public IPackedResource Resource { get; set; }
}

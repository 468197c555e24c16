using System;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// Maps a resource type id to the class that reads it.
    /// </summary>
    public interface IResourceFactory
    {
        IEnumerable<Type> Types { get; }
        PackedResource GetResourceInstance(IResourceKey key);
        Type GetResourceType(uint type_id);
    }
}

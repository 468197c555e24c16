// IResourceFactory: maps a resource type id to the class that reads it.
using System;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Core
{
    public interface IResourceFactory
    {
        IEnumerable<Type> Types { get; }
        PackedResource GetResourceInstance(IResourceKey key);
        Type GetResourceType(uint type_id);
    }
}

/*
 * Typed base for metadata records that are built from one packed resource type T.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models;

public abstract class ContentMetadata<T> : ContentMetadata where T : IPackedResource
{
    protected abstract void DoInitialize(T resource, IResourceProvider resources, params object[] extra);

    /// <summary>
    /// Reads T's public static field named Type by reflection and casts it to uint.
    /// </summary>
    public override uint TypeId => (uint) typeof(T).GetField("Type").GetValue(null);

    /// <summary>
    /// Casts the untyped resource to T and hands it to the subclass.
    /// </summary>
    public override void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra) => DoInitialize((T) resource, resources, extra);
}

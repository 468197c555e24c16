/*
 * A resource key that raises property-change events, exposes its provider, decodes its data by
 * type, and saves.
 */
using System;
using System.ComponentModel;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data;

public interface IResourceHandle : IResourceKey, INotifyPropertyChanged, IEquatable<IResourceKey>
{
    IResourceProvider Provider { get; }
    IPackedResource Data(Type t);

    TResource Data<TResource>()
        where TResource : class, IPackedResource, new();

    void Save();
}

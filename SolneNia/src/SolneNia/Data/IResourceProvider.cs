/*
 * Lookup contract for resource sources. A resource can be found by full key, by type and instance,
 * or by type, group and instance. Resources can be listed by any one key part or by name.
 * PackedResourceDB extends it with saving and committing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data
{
    public interface IResourceProvider : IDisposable
    {
        bool Caching { get; set; }
        IResourceHandle Find(IResourceKey resourceKey);
        IResourceHandle Find(uint typeId, ulong instanceId);
        /// <summary>
        /// FiletableResourceProvider answers this with the first row of its FindAll.
        /// </summary>
        IResourceHandle Find(uint typeId, uint groupId, ulong instanceId);
        IEnumerable<IResourceHandle> FindAllByType(uint typeId);
        IEnumerable<IResourceHandle> FindAllByGroup(uint groupId);
        IEnumerable<IResourceHandle> FindAllByInstance(ulong instanceId);
        IEnumerable<IResourceHandle> FindAllByName(string name, bool exactName = false);
        /// <summary>
        /// The program names the filters type, group and instance when it passes them by name.
        /// </summary>
        IEnumerable<IResourceHandle> FindAll(uint? type = null, uint? group = null, ulong? instance = null, string name = null, bool exactName = false);
    }

    /// <summary>
    /// Extends lookup with Save, which takes the key and the resource to store, and Commit.
    /// </summary>
    public interface PackedResourceDB : IResourceProvider, IDisposable
    {
        void Save(IResourceKey key, IPackedResource resource);
        void Commit();
    }
}

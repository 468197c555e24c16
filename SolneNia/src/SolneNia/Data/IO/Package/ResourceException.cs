using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// ResourceException and its kinds: a resource entry of a package that could not be read, with
    /// the entry and the package it came from.
    /// </summary>
    public class ResourceException : Exception
    {
        public ResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null)
            : base($"Resource {key} in {package?.Filename}", innerException)
        {
            Key = key;
            Package = package;
        }

        public IResourceKey Key { get; }

        public IDBPFPackage Package { get; }
    }

    /// <summary>
    /// The stored data is damaged: it lies outside the file or does not decompress.
    /// </summary>
    public class CorruptResourceException : ResourceException
    {
        public CorruptResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null)
            : base(key, package, innerException)
        {
        }
    }

    /// <summary>
    /// The requested class did not read the data through to its end.
    /// </summary>
    public class UnreadableResourceException : ResourceException
    {
        public UnreadableResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null)
            : base(key, package, innerException)
        {
        }
    }
}

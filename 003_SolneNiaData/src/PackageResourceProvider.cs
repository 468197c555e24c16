/*
 * Exposes one DBPF package as a resource provider by turning resource keys into package pointers
 * and wrapping each pointer in a handle that reports its owning provider. Find and FindAll resolve
 * pointers through the package, FetchResourceData reads the payload back through the pointer held
 * by a handle, and Commit hands saving to the package.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data
{
    /// <summary>
    /// A resource manager which encapsulates access to a database packed file
    /// </summary>
    public class PackageResourceProvider : ResourceProvider, PackedResourceDB
    {
        private readonly IDictionary<ulong, string> mNameMap;

        private readonly DBPFPackage _package;
        /// <summary>
        /// Public so callers such as CompositeResourceProvider.RemovePath can match providers by
        /// the package's Filename.
        /// </summary>
        public DBPFPackage Package { get { return _package; } }

        /// <summary>
        /// Creates a new instance of <see cref="PackageResourceProvider"/>
        /// </summary>
        /// <param name="package">The path and file name of package to open</param>
        public PackageResourceProvider(string package) : this(new DBPFPackage(package, true))
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="PackageResourceProvider"/>
        /// </summary>
        /// <param name="package">The package being wrapped</param>
        public PackageResourceProvider(DBPFPackage package)
        {
            _package = package;
        }

        /// <summary>
        /// Builds a key from the three ids and asks the package for it; returns null when the
        /// package has no pointer for that key.
        /// </summary>
        public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
        {
            ResourceHandle resource = null;
            var key = new ResourceKey(typeId, groupId, instanceId);
            var packageResourcePointer = _package.FindKey(key);
            if( packageResourcePointer != null ) {
                resource = new PackageResourceHandle(this, packageResourcePointer);
            }
            return resource;
        }

        public override IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
        {
            // Each supplied id adds another Where, so filters combine with AND; for example typeId
            // 5 and groupId 7 keep only pointers whose Type is 5 and Group is 7, and with no ids
            // every pointer is kept.
            IQueryable<DBPFResourcePointer> pointers = _package.FindAll().AsQueryable();

            if( typeId.HasValue ) pointers = pointers.Where(x => x.Key.Type == typeId);
            if( groupId.HasValue ) pointers = pointers.Where(x => x.Key.Group == groupId);
            if( instanceId.HasValue ) pointers = pointers.Where(x => x.Key.Instance == instanceId);

            // Select is deferred, so a new handle is created for each pointer every time the
            // result is enumerated.
            return pointers.Select(x => new PackageResourceHandle( this, x ));
        }

        public virtual void Save(IResourceKey key, PackedResource resource)
        {

        }

        /// <summary>
        /// Property setters write straight into the shared pointer, so editing Type, Group or
        /// Instance on a handle changes the pointer the package returned.
        /// </summary>
        public class PackageResourceHandle : ResourceHandle
        {
            private readonly DBPFResourcePointer _mPackageResourcePointer;

            public PackageResourceHandle(ResourceProvider provider, DBPFResourcePointer packageResourcePointer) : base(provider)
            {
                _mPackageResourcePointer = packageResourcePointer;
            }

            public override ulong Instance
            {
                get { return _mPackageResourcePointer.Instance; }
                set { _mPackageResourcePointer.Instance = value; }
            }

            public override uint Group
            {
                get { return _mPackageResourcePointer.Group; }
                set { _mPackageResourcePointer.Group = value; }
            }

            public override uint Type
            {
                get { return _mPackageResourcePointer.Type; }
                set { _mPackageResourcePointer.Type = value; }
            }

            public string PackageName
            {
                // The cast throws InvalidCastException if the handle was built with a provider of
                // another type.
                get { return ((PackageResourceProvider)Provider)._package.Filename; }
            }

            public DBPFResourcePointer PackageResourcePointer
            {
                get { return _mPackageResourcePointer; }
            }
        }

        protected override TResource FetchResourceData<TResource>(IResourceHandle resourceHandle, bool useDefault)
        {
            // Only handles of this nested type can be read; any other handle makes the cast throw
            // InvalidCastException.
            var handle = (PackageResourceHandle) resourceHandle;
            return _package.FetchResource<TResource>( handle.PackageResourcePointer );
        }

        /// <summary>
        /// Persistence is left entirely to the wrapped package's Save.
        /// </summary>
        public void Commit()
        {
            _package.Save(null);
        }
    }
}

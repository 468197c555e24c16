using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.IO.Package.Batch
{
    /// <summary>
    /// A resource of a batch copy into a package (the Cruiser's add-to-package, the warehouse's
    /// export of several resources into one package): its bytes are read from the package it comes
    /// from only when the target package writes it, then it is dropped from the cache.
    /// </summary>
    public class BatchImportPackageResource : PackedResource, ITemporaryResource
    {
        private readonly IDBPFPackage source;

        /// <summary>
        /// The key may be the source package's own index entry.
        /// </summary>
        public BatchImportPackageResource(IResourceKey key, IDBPFPackage source) : base(new ResourceKey(key))
        {
            this.source = source;
        }

        public static BatchImportPackageResource Create(WarehouseResourceViewModelBase resource)
        {
            return new BatchImportPackageResource(resource.Key, resource.Package);
        }

        public override void Write(Stream stream)
        {
            byte[] data = source.FetchResource<BasicResource>(Key, true).Data;
            stream.Write(data, 0, data.Length);
        }
    }
}

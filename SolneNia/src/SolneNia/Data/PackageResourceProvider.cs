/*
 * Exposes one DBPF package, either opened from a file path or passed in, as a resource provider.
 */
using SolneNia.Data.IO.Package;

namespace SolneNia.Data
{
    public class PackageResourceProvider : PackageResourceProviderBase
    {
        public PackageResourceProvider(string package) : this(new DBPFPackage(package))
        {
        }
        public PackageResourceProvider(IDBPFPackage package)
        {
            Package = package;
        }

        public override IDBPFPackage Package { get; }

        /// <summary>
        /// Yields the runtime type name, then the package's file name.
        /// </summary>
        public override string ToString() => $"[{GetType().Name}] {Package.Filename}";
    }
}

/*
 * Serves the package that the thumbnail cache provider returns, falling back to a new DBPFPackage
 * when there is none.
 */
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Data
{
    public class ThumbnailCachePackageResourceProvider : PackageResourceProviderBase
    {
        private readonly IThumbnailCachePackageProvider cache_provider;

        public ThumbnailCachePackageResourceProvider(IThumbnailCachePackageProvider cache_provider)
        {
            this.cache_provider = cache_provider;
        }

        /// <summary>
        /// When GetCache returns null, a new package is built on every read rather than cached.
        /// </summary>
        public override IDBPFPackage Package => cache_provider.GetCache() ?? new DBPFPackage(null, true, null, null, null);
    }
}

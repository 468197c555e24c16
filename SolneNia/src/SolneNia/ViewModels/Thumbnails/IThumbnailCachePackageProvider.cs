/*
 * Returns a DBPF package through GetCache.
 */
namespace SolneNia.ViewModels.Thumbnails
{
    public interface IThumbnailCachePackageProvider
    {
        SolneNia.Data.IO.Package.IDBPFPackage GetCache();
    }
}

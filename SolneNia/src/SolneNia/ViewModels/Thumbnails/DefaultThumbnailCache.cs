/*
 * Reads thumbnails from, and removes entries from, a thumbnail cache package that is fetched from
 * a provider on each access. The default constructor uses the application's local cache provider.
 * Removal looks at the first ThumbnailCacheResource table in the package. It deletes the matching
 * entries from both the table and the package, and saves only if something was removed.
 */
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;

namespace SolneNia.ViewModels.Thumbnails
{
    public class DefaultThumbnailCache : IThumbnailCache
    {
        private readonly IThumbnailCachePackageProvider provider;

        public DefaultThumbnailCache() : this(AppModel.Instance.LocalThumbnailCache) { }

        public DefaultThumbnailCache(IThumbnailCachePackageProvider provider)
        {
            this.provider = provider;
        }

        /// <summary>
        /// The provider is asked again on every access. A null cache makes FindKey return null and
        /// RemoveFromCache return without doing anything.
        /// </summary>
        protected virtual IDBPFPackage Cache => provider.GetCache();

        public CatalogThumbnail FindKey(IResourceKey key) => Cache?.FetchResource<CatalogThumbnail>(key);

        public void RemoveFromCache(uint type, uint group, ulong instance)
        {
            // The cache is captured once so that the lookup, the removals and the save all act on
            // the same package.
            IDBPFPackage thumbs = Cache;
            if (thumbs == null)
                return;
            bool modified = false;
            ThumbnailCacheResource res = thumbs.FindAllByType(ThumbnailCacheResource.Type)
                .Select(x => thumbs.FetchResource<ThumbnailCacheResource>(x)).FirstOrDefault();
            if (res != null)
            {
                // Only the low 60 bits of the instance are compared. For example,
                // 0x1000000000000005 and 0x0000000000000005 both mask to 0x5 and match.
                ulong maskedInstance = instance & 0x0FFFFFFFFFFFFFFFUL;
                // The matches are copied with ToArray before the loop, because the loop removes
                // items from Entries.
                foreach (ThumbnailCacheTableEntry entry in res
                    .Entries
                    .Where(x => x.Key.Type == type && x.Key.Group == group &&
                                (x.Key.Instance & 0x0FFFFFFFFFFFFFFFUL) == maskedInstance).ToArray())
                {
                    res.Entries.Remove(entry);
                    thumbs.Remove(entry.Key);
                    modified = true;
                }
            }

            // Saving is skipped when no entry matched.
            if (modified)
                thumbs.Save(null, false);
        }
    }
}

// The thumbnail job: a thumbnail cache table and a thumbnail written into a cache package the test
// makes, read back the way the program's thumbnail cache reads them.
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using SolneNia.ViewModels.Thumbnails;
using Xunit;

namespace SolneNia.Tests.Resources
{
    /// <summary>
    /// Saves a thumbnail cache table and a thumbnail into one package, then reads them back through
    /// DBPFPackage and through the thumbnail cache's provider.
    /// </summary>
    public class ThumbnailCacheTests
    {
        /// <summary>
        /// Hands the provider a given package, or none, instead of the program's own cache file.
        /// </summary>
        class CacheFile : IThumbnailCachePackageProvider
        {
            public IDBPFPackage Package;
            public IDBPFPackage GetCache() => Package;
        }

        /// <summary>
        /// Entries differ only in type and instance, and the instance serves as both ResourceId and
        /// the thumbnail key's instance.
        /// </summary>
        static ThumbnailCacheTableEntry Entry(ThumbnailType type, ulong instance) => new ThumbnailCacheTableEntry
        {
            Type = type, Size = ThumbnailSize.LARGE, ResourceId = instance, Index = 1,
            Key = new ResourceKey(BuyBuildThumbnailResource.Type, 0, instance), Alias = 2
        };

        static byte[] Bytes(IPackedResource resource)
        {
            var ms = new MemoryStream();
            resource.Write(ms);
            return ms.ToArray();
        }

        [Fact]
        public void CacheTableAndThumbnailComeBackFromTheCachePackage()
        {
            // Version 8 is written and read here, while version 9 is refused in the next test.
            var cache = new ThumbnailCacheResource(new ResourceKey(ThumbnailCacheResource.Type, 0, 1)) { Version = 8, NextInstanceValue = 0x1234 };
            cache.Entries.Add(Entry(ThumbnailType.FLOOR, 0x51));
            cache.Entries.Add(Entry(ThumbnailType.WALL, 0x52));
            var png = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            var thumbnail = new BuyBuildThumbnailResource(new ResourceKey(BuyBuildThumbnailResource.Type, 0, 0x52)) { Data = png };
            var package = new DBPFPackage(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "cache.package"), cache, thumbnail));

            var back = package.FindAllByType(ThumbnailCacheResource.Type).Select(x => package.FetchResource<ThumbnailCacheResource>(x)).First();
            Assert.Equal(0x1234ul, back.NextInstanceValue);
            // Entries keep the order they were added in.
            Assert.Equal(new[] { ThumbnailType.FLOOR, ThumbnailType.WALL }, back.Entries.Select(x => x.Type));
            Assert.Equal(Bytes(cache), Bytes(back));

            var source = new ThumbnailCachePackageResourceProvider(new CacheFile { Package = package });
            // The provider fetches by the key from the cache table, the WALL entry's 0x52, and
            // gives the thumbnail's bytes back as a CatalogThumbnail.
            Assert.Equal(png, source.Find(back.Entries[1].Key).Data<CatalogThumbnail>().Data);
            // With no package given, the provider still has a package, one with no entries.
            Assert.Empty(new ThumbnailCachePackageResourceProvider(new CacheFile()).Package.Entries);
        }

        [Fact]
        public void ReadReplacesTheEntriesAndRefusesNewerVersions()
        {
            var cache = new ThumbnailCacheResource { Version = 8 };
            cache.Entries.Add(Entry(ThumbnailType.FLOOR, 1));
            var bytes = Bytes(cache);

            var back = new ThumbnailCacheResource();
            back.Read(new MemoryStream(bytes));
            // Reading twice leaves one entry, so Read replaces the list and does not add to it.
            back.Read(new MemoryStream(bytes));
            Assert.Single(back.Entries);

            Assert.Throws<UnsupportedResourceVersionException>(() => back.Read(new MemoryStream(Bytes(new ThumbnailCacheResource { Version = 9 }))));
        }
    }
}

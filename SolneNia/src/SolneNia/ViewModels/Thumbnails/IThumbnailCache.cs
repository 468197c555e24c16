/*
 * Thumbnail cache: finds a thumbnail by resource key, or removes one by type, group and instance.
 */
namespace SolneNia.ViewModels.Thumbnails
{
    public interface IThumbnailCache
    {
        SolneNia.Data.IO.Images.CatalogThumbnail FindKey(SolneNia.Data.IO.Core.IResourceKey key);
        void RemoveFromCache(uint type, uint group, ulong instance);
    }
}

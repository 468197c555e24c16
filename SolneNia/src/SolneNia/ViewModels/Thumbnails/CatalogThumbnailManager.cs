using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Thumbnails
{
    /// <summary>
    /// The catalog thumbnail of the selected swatch: read from the content's package (or the local
    /// thumbnail cache) and written to the package in every size the content type uses. The
    /// subclasses say the sizes and how a thumbnail's group and instance follow from the swatch.
    /// </summary>
    public abstract class CatalogThumbnailManager : ViewModelBase, System.IDisposable
    {
        private ISwatchResource swatch_resource;

        protected CatalogThumbnailManager(ISims4CustomContent parent)
        {
            Parent = parent;
        }

        public ISims4CustomContent Parent { get; }

        public ISwatchResource SwatchResource
        {
            get => swatch_resource;
            set
            {
                if (Set(ref swatch_resource, value))
                    Refresh();
            }
        }

        /// <summary>
        /// Pixel size by size group.
        /// </summary>
        public abstract IDictionary<uint, int> ThumbnailSizes { get; }

        public virtual uint ThumbnailType => BuyBuildThumbnailResource.Type;

        public virtual ulong DetermineInstanceNumber() => SwatchResource.Key.Instance;

        public virtual uint DetermineGroupNumber(uint group) => group;

        /// <summary>
        /// The largest thumbnail of the swatch in its package; null when it has none.
        /// </summary>
        public IBitmap CatalogThumbnail
        {
            get => SwatchResource == null ? null : Parent.LocalPackage.FetchResource<CatalogThumbnail>(LargestKey)?.Bitmap;
            set
            {
                foreach (KeyValuePair<uint, int> size in ThumbnailSizes)
                {
                    var thumbnail = new CatalogThumbnail(ThumbnailKey(size.Key)) { RawImageData = value.Resize(size.Value).SaveBytes() };
                    Parent.LocalPackage.Add(thumbnail);
                }
                Refresh();
            }
        }

        /// <summary>
        /// The game's thumbnail of the swatch from the local thumbnail cache; null when it isn't there.
        /// </summary>
        public CatalogThumbnail RetrieveFromCache() => new DefaultThumbnailCache().FindKey(LargestKey);

        public void Refresh() => OnPropertyChanged(nameof(CatalogThumbnail));

        /// <summary>
        /// The content disposes its manager with its swatches; the manager holds nothing to release.
        /// </summary>
        public virtual void Dispose()
        {
        }

        private ResourceKey LargestKey => ThumbnailKey(ThumbnailSizes.OrderByDescending(x => x.Value).First().Key);

        private ResourceKey ThumbnailKey(uint group) => new ResourceKey(ThumbnailType, DetermineGroupNumber(group), DetermineInstanceNumber());
    }
}

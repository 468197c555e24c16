/*
 * Edits a terrain paint resource as standalone content with no swatch editing. SupportsSwatching
 * is false, and creating or removing swatch data throws. Its swatch view is built as a
 * TerrainSwatchContent.
 */
using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainPaintStandalone : BuyBuildSims4CustomContent<TerrainPaintResource>
    {
        public TerrainPaintStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) 
            : base(window, remoteSource, localPackage, prototype_id) { }

        public override bool SupportsSwatching => false;

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        /// <summary>
        /// Maps thumbnail index to pixel size: 0 to 32, 1 to 64, 2 to 256 and 3 to 512. Each read
        /// returns a new dictionary, so edits to it are not kept.
        /// </summary>
        public override IDictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>()
        {
            { 0, 32 }, { 1, 64 }, { 2, 256 }, { 3, 512 }
        };

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new TerrainSwatchContent(RemoteSource, LocalPackage, this, resource);
        }

        protected override void RemoveSwatchData()
        {
            // Always throws, which matches SupportsSwatching being false, so swatches can't be
            // added or removed here.
            throw new System.NotSupportedException();
        }

        protected override ISwatchResource CreateSwatchData()
        {
            throw new System.NotSupportedException();
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            // Registers the terrain paint tag set on the given manager.
            tag_manager.AddTerrainPaints();
        }
    }
}

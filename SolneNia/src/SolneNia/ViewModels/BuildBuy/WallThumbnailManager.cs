/*
 * Gives wall catalog entries a fixed table of thumbnail sizes. Everything else comes from the
 * catalog thumbnail base.
 */
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using System.Collections.Generic;

namespace SolneNia.ViewModels.BuildBuy {
    public class WallThumbnailManager : CatalogThumbnailManager {
        public WallThumbnailManager(ISims4CustomContent parent) : base(parent) { }

        /// <summary>
        /// Maps keys 0 to 3 to sizes 32, 64, 256 and 512. A new dictionary is built on each read.
        /// </summary>
        public override Dictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int> {
            { 3, 512 },
            { 2, 256 },
            { 1, 64 },
            { 0, 32 }
        };
    }
}

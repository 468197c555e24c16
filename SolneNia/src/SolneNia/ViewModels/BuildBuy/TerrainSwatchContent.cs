/*
 * Gives terrain swatches their own type that reuses the floor swatch content as it is. The
 * constructor passes its four arguments straight to FloorSwatchContent.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainSwatchContent : FloorSwatchContent
    {
        public TerrainSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, SolneNia.Data.IO.BuyBuild.ISwatchResource swatchResource)
            : base(remoteSource, localPackage, parent, swatchResource)
        {
        }
    }
}

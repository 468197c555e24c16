/*
 * Stairs form of the generic build-buy base typed to StairsResource. It only differs from the base
 * by building its swatches as StairsSwatchContent.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class StairsStandalone : BuyBuildSims4CustomContent<StairsResource>
{
    public StairsStandalone(IWindow window,IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
    }

    /// <summary>
    /// Each swatch gets the same RemoteSource and LocalPackage as this item, plus a reference to
    /// this view model.
    /// </summary>
    public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new StairsSwatchContent(RemoteSource, LocalPackage, this, resource);
    }
}

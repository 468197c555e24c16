/*
 * Platform form of the generic build-buy base typed to PlatformResource. It only differs from the
 * base by building its swatches as PlatformSwatchContent.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class PlatformStandalone : BuyBuildSims4CustomContent<PlatformResource>
{
    public PlatformStandalone(IWindow window,IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
    }

    /// <summary>
    /// Each swatch gets the same RemoteSource and LocalPackage as this item, plus a reference to
    /// this view model.
    /// </summary>
    public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new PlatformSwatchContent(RemoteSource, LocalPackage, this, resource);
    }
}

/*
 * Spandrel form of the generic build-buy base typed to SpandrelResource. The constructor only
 * forwards the window, provider, package and prototype id and adds no setup.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class SpandrelStandalone : BuyBuildSims4CustomContent<SpandrelResource>
{
    public SpandrelStandalone(IWindow window,IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
    }
}

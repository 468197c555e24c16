/*
 * Ladder form of the generic build-buy base typed to LadderResource. The constructor only forwards
 * the window, provider, package and prototype id and adds nothing.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class LadderStandalone : BuyBuildSims4CustomContent<LadderResource>
{
    public LadderStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
    }
}

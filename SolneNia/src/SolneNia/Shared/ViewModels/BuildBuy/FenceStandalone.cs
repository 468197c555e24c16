/*
 * Fence form of the generic build-buy base typed to FenceResource. After the base constructor
 * runs, it calls CleanupVariants and then adds fence pattern gameplay-effect tags to TagManager,
 * in that order.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class FenceStandalone : BuyBuildSims4CustomContent<FenceResource>
{
    public FenceStandalone(IWindow window,IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
        CleanupVariants();
        TagManagerExt.AddFencePatternGameplayEffects(TagManager);
    }
}

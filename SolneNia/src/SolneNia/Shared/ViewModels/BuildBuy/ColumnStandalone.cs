/*
 * Passes the window, remote resource provider, local DBPF package and prototype id to the generic
 * base typed to ColumnResource, then adds column pattern gameplay-effect tags to the inherited
 * TagManager.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class ColumnStandalone : BuyBuildSims4CustomContent<ColumnResource>
{
    public ColumnStandalone(IWindow window,IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(
        window, remoteSource, localPackage, prototype_id)
    {
        TagManagerExt.AddColumnPatternGameplayEffects(TagManager);
    }
}

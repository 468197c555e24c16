/*
 * Runs variant cleanup on a build/buy custom content view model, then reports completion; any
 * other document is ignored silently.
 */
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.Common
{
    public class CleanMaterialVariants : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.StudioViewModel is not BuyBuildSims4CustomContent vm) return;

            vm.CleanupVariants();
            d.Window.Alert(Resources.Strings.generic_done);
        }
    }
}

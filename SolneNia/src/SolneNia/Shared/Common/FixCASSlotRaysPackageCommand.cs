/*
 * Adjusts the slot rays of each geometry resource in the package against the package's first CAS
 * part and the global game files.
 */
using SolneNia.Data.IO.CAS;

namespace SolneNia.Shared.Common
{
    public class FixCASSlotRaysPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Only the first CAS part is used; with no part or no package the command returns
            // without any message.
            if (d?.PackageSource?.FindAllByType(CASPartResource.Type)?.Select(x => x.Data<CASPartResource>())?.FirstOrDefault() is not CASPartResource part)
                return;

            var geo = d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>());

            foreach (var g in geo)
                g.AdjustSlotRays(part, d.App.GlobalFiles, true);

            d.Window.Alert(Resources.Strings.generic_done);
        }
    }
}

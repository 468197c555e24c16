/*
 * Runs as a studio cheat command that adjusts slot rays on every geometry resource in the open
 * package. It uses the package's first CAS part, passing it with the global files to each
 * geometry. It shows an alert only when it finishes.
 */
using Microsoft.Win32;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System;
using System.Linq;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("thightargetslotrays")]
    public class AdjustCASThighTargetSlotRaysCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // A null document or a package without CAS parts gives null, and the command stops.
            var caspart = d?.PackageSource.FindAllByType(CASPartResource.Type)
                .Select(x => x.Data<CASPartResource>())
                .FirstOrDefault();
            if (caspart == null)
                return;

            foreach (var geom in d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>()))
            {
                // Every geometry is adjusted against the same single CAS part.
                geom.AdjustSlotRays(caspart, d.App.GlobalFiles, true);
            }

            d.Window.Alert("Done", null);
        }
    }
}

/*
 * Removes UV stitch data from each geometry resource the package source finds by type, giving each
 * an empty list, and returns at once when the document or its package is null.
 */
using SolneNia.Data.IO.CAS;
using Geometry = SolneNia.Data.IO.CAS.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class UnstitchCASGeometry : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.Package == null) return;
            // The Select is lazy, so each geometry is loaded as the loop reaches it.
            var geos = d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>());
            foreach(var geo in geos)
            {
                geo.UvStitches = new List<Geometry.UVStitchData>();
            }
        }
    }
}

/*
 * Lists the meshes an object can export or import through IExportMesh.
 */
using System.Collections.Generic;

namespace SolneNia.ViewModels
{
        public interface IHasExportMeshes
        {
        IEnumerable<IExportMesh> ExportMeshes { get; }
    }
}

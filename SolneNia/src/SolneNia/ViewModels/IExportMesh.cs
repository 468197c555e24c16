/*
 * Exports and imports one named LOD mesh through Blender utilities and a Blender path.
 */
using SolneNia.Blender;

namespace SolneNia.ViewModels
{
    public interface IExportMesh
    {
        void ExportMesh(BlenderUtilities blender_util, string blender_path);
        void ImportMesh(BlenderUtilities blender_util, string blender_path);

        string LodName { get; }
    }
}

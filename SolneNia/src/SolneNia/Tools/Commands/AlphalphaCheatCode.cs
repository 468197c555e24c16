/*
 * Cheat code registered as "alphalpha" for object packages. It walks every model and LOD of the
 * object view model and passes each mesh material to AlphaMaterialDefinition. A LOD whose resource
 * is not already a loaded ModelLOD is looked up in the package source by key, and the LOD is
 * skipped if that lookup fails. A material can be a single definition or a material set, and each
 * entry of a set is handled in turn.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Shared.Common;
using SolneNia.ViewModels;

namespace SolneNia.Tools.Commands
{
    [StudioCheatCode(
        "alphalpha", 
        Flags = CheatCodeFlags.Package | CheatCodeFlags.Objects,
        Description = "Enables alpha channel in all material states of an object package.")]
    public partial class AlphalphaCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc?.Package == null)
            {
                App.HomeWindow.Alert(Resources.Strings.tools_error_must_have_an_open_package);
                return;
            }

            // Packages whose view model is not an object view model end silently, without an
            // alert.
            if (doc.StudioViewModel is not ObjectCustomContentViewModel vm)
                return;

            // Scan all models and their LODs
            foreach (var model in vm.Models)
            {
                foreach (var lodEntry in model.Lods)
                {
                    if (lodEntry.Model.Resource is not ModelLOD lod)
                    {
                        // The null-forgiving operator only silences the compiler; a failed lookup
                        // still yields null, which the check below skips.
                        lod = (doc.PackageSource.Find(lodEntry.Model.Resource.Key)
                            ?.Data<ModelLOD>())!;
                    }

                    if (lod != null)
                    {
                        foreach (var mesh in lod.Meshes)
                        {
                            AlphaMaterial(mesh.Material.Resource);
                        }
                    }
                }
            }
        }

        private static void AlphaMaterial(IPackedResource material)
        {
            if (material is MaterialDefinition mtrl)
            {
                AlphaMaterialDefinition(mtrl);
            }

            if (material is MaterialSet mtst)
            {
                AlphaMaterialSet(mtst);
            }
        }

        private static void AlphaMaterialSet(MaterialSet mtst)
        {
            foreach (var entry in mtst.Entries)
            {
                AlphaMaterialDefinition(entry.Material.Resource as MaterialDefinition);
            }
        }
    }
}

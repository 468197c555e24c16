/*
 * Clears the geometry states of every object mesh in the currently selected LOD level. It does
 * nothing if the open view is not object custom content.
 */
using SolneNia.ViewModels;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class RemoveGeostatesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.StudioViewModel is not ObjectCustomContentViewModel vm)
            {
                return;
            }
            // Only meshes in the selected LOD are touched, and other LOD levels keep their states.
            foreach (ObjectMeshItem item in vm.SelectedLodLevel.Meshes.OfType<ObjectMeshItem>())
            {
                item.Mesh.GeometryStates.Clear();
            }
        }
    }
}

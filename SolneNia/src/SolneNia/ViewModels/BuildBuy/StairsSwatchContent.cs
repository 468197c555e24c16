/*
 * Builds the preview meshes for a stairs swatch. When the selected LOD model is the resource's
 * Model3, it uses the base meshes. Otherwise it stacks four copies of the selected model, each
 * copy larger and lower than the one before.
 */
using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class StairsSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public StairsSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) 
            : base(remoteSource, localPackage, parent, swatchResource) { }

        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                StairsResource resource = SwatchResource as StairsResource;

                // take the default model if mesh is selected
                if (BuyBuildRoot.SelectedLodLevel.Model == resource.Model3)
                    return base.RenderableMeshes;
                
                var meshes = new List<MeshData>();

                float yaw = 0f;
                float scale = 1f;
                float z = 0f;

                // Four passes over the same model key: scale goes 1, 1.25, 1.5, 1.75 and z goes 0,
                // -0.88, -1.76, -2.64, while yaw and the last three offsets stay zero.
                for (var i = 0; i < 4; i++)
                {
                    meshes.AddRange(MeshesFromModel(BuyBuildRoot.SelectedLodLevel.Model.Key, MaterialVariantId, yaw, scale, z, 0f, 0f, 0f));
                    scale += 0.25f;
                    z -= 0.88f;
                }
                
                return meshes;
            }
        }
    }
}

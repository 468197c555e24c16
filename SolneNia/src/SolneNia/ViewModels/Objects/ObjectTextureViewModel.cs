using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Objects
{
    /// <summary>
    /// A texture of an object mesh's material, read from a shader field like any swatch texture,
    /// with the mesh and the material set entry it belongs to.
    /// </summary>
    public class ObjectTextureViewModel : Sims4SwatchTexture
    {
        public ObjectTextureViewModel(ObjectMeshItem mesh, ShaderData shader, MaterialSetEntry entry)
            : base(mesh, shader)
        {
            Mesh = mesh;
            Entry = entry;
        }

        public ObjectMeshItem Mesh { get; }

        public MaterialSetEntry Entry { get; }
    }
}

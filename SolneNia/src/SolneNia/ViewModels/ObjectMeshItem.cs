using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// One mesh of an object's model LOD as the LOD items list it: the model mesh, its counts and
    /// vertex data, its material's diffuse texture, and its 3D preview.
    /// </summary>
    public class ObjectMeshItem : MeshItem
    {
        private MeshData mesh_data;

        public ObjectMeshItem(ModelMesh mesh, LodItem lod) : base(lod)
        {
            Mesh = mesh;
            Preview = new ObjectMeshPreview(this);
        }

        public ModelMesh Mesh { get; }

        public IMeshRenderer Preview { get; }

        public override int PolygonCount => Mesh.PrimitiveCount;

        public override int VertexCount => Mesh.VertexCount;

        /// <summary>
        /// As the model mesh shows itself: "shader primitives/vertices".
        /// </summary>
        public override string Name => Mesh.ToString();

        public override IEnumerable<SkinData> SkinData { get; set; } = Enumerable.Empty<SkinData>();

        /// <summary>
        /// The mesh's vertices and indices, read from its buffers until other data is set.
        /// </summary>
        public override MeshData MeshData
        {
            get => mesh_data ?? Mesh.RenderableMeshes.FirstOrDefault();
            set => mesh_data = value;
        }

        /// <summary>
        /// The diffuse texture of the mesh's material (of a material set, its first entry, as
        /// ModelMesh.ShaderName reads it); null when there is none.
        /// </summary>
        public Sims4Image RenderTexture
        {
            get
            {
                var definition = Mesh.Material.Resource as MaterialDefinition
                    ?? (Mesh.Material.Resource as MaterialSet)?.Entries.FirstOrDefault()?.Material.Resource as MaterialDefinition;
                var key = definition?.Material.DiffuseMap?.Texture.Key;
                if (key == null) return null;
                return GlobalSource.Find(key)?.Data(WarehouseResourceClassMap.Instance.GetResourceType(key.Type)) as Sims4Image;
            }
        }

        public void RefreshTexture() => Preview.RefreshTexture();

        public void RefreshMesh() => Preview.RefreshMesh();
    }
}

using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// A plain 3D preview of an object mesh (the mesh renderer ObjectMeshItem.Preview stands for):
    /// a model built from the mesh's vertices and indices, limited to one geometry state when a
    /// state is set, drawn in a plain material.
    /// </summary>
    public class ObjectMeshPreview : IMeshRenderer
    {
        private readonly ObjectMeshItem mesh;
        private readonly GeometryModel3D model = new GeometryModel3D();
        private uint? state;

        public ObjectMeshPreview(ObjectMeshItem mesh)
        {
            this.mesh = mesh;
        }

        public object Render => model;

        public uint? State
        {
            set
            {
                state = value;
                RefreshMesh();
            }
        }

        public void RefreshTexture()
        {
            model.Material = new DiffuseMaterial(Brushes.LightGray);
            model.BackMaterial = model.Material;
        }

        public void RefreshMesh()
        {
            var data = mesh.MeshData;
            if (data?.Verts == null || data.Indices == null)
            {
                model.Geometry = null;
                return;
            }

            var geometry = new MeshGeometry3D();
            foreach (var v in data.Verts)
            {
                geometry.Positions.Add(new Point3D(v.Position[0], v.Position[1], v.Position[2]));
                if (v.Normal != null) geometry.Normals.Add(new Vector3D(v.Normal[0], v.Normal[1], v.Normal[2]));
                if (v.UV?.Count > 0) geometry.TextureCoordinates.Add(new System.Windows.Point(v.UV[0][0], v.UV[0][1]));
            }

            var indices = data.Indices.AsEnumerable();
            var geostate = state == null ? null : mesh.Mesh.GeometryStates.FirstOrDefault(x => x.State == state);
            if (geostate != null)
            {
                // A state's start index counts from the mesh's buffer, the mesh's indices from the mesh.
                indices = indices.Skip(geostate.StartIndex - mesh.Mesh.StartIndex).Take(geostate.PrimitiveCount * 3);
            }
            foreach (var i in indices)
            {
                geometry.TriangleIndices.Add(i);
            }
            model.Geometry = geometry;
        }
    }
}

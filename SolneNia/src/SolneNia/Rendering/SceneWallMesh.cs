/*
 * Declares a SceneMesh subtype wrapping a WPF GeometryModel3D, adding no members.
 */
namespace SolneNia.Rendering {
    using System.Windows.Media.Media3D;

    public class SceneWallMesh : SceneMesh {
        public SceneWallMesh(GeometryModel3D model) : base(model) { }
    }
}

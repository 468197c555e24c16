namespace SolneNia.Rendering {
    using System.Windows.Media.Media3D;

    /// <summary>
    /// A mesh of the 3D scene: holds the model it draws. The base of the scene's mesh kinds
    /// (SceneWallMesh).
    /// </summary>
    public class SceneMesh {
        public SceneMesh(GeometryModel3D model) {
            Model = model;
        }

        public GeometryModel3D Model { get; }
    }
}

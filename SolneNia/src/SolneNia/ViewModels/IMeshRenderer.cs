/*
 * Mesh renderer with a write-only nullable state and refreshes for texture and mesh.
 */
namespace SolneNia.ViewModels
{
    public interface IMeshRenderer
    {
        object Render { get; }
        uint? State { set; }

        void RefreshTexture();
        void RefreshMesh();
    }
}

using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// A plain stand-in for the 3D wall preview of the wall pattern editor (IWallPreview, which
    /// nothing implemented; the renderer is not rebuilt): it renders an empty model whatever the
    /// swatch.
    /// </summary>
    public class WallRendererWPF : IWallPreview
    {
        private readonly Model3DGroup render = new Model3DGroup();

        public object Render => render;

        public void RenderWall(WallSwatchContent swatch)
        {
        }
    }
}

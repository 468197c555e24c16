using System.Windows.Controls;
using System.Windows.Input;

namespace SolneNia.UI.Controls
{
    /// <summary>
    /// A mouse event in the studio's 3D viewport together with the viewport it happened in, as the
    /// preview's hit test (HitTest3DUtility) reads it.
    /// </summary>
    public class StudioViewport3DMouseEventArgs
    {
        public StudioViewport3DMouseEventArgs(Viewport3D viewport, MouseEventArgs mouseEventArgs)
        {
            Viewport = viewport;
            MouseEventArgs = mouseEventArgs;
        }

        public Viewport3D Viewport { get; }

        public MouseEventArgs MouseEventArgs { get; }
    }
}

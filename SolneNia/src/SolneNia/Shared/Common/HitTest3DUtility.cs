/*
 * Finds the 3D model under the cursor for a studio viewport mouse event, returning the
 * GeometryModel3D hit, or null when no mesh is hit.
 */
using System.Windows.Media;
using System.Windows.Media.Media3D;
using SolneNia.UI.Controls;

namespace SolneNia.Shared.Common;

public static class HitTest3DUtility
{
    public static object GetHitPosition(object xevt)
    {
        // The direct cast throws for any other argument type rather than returning null.
        var viewportEvtArgs = (StudioViewport3DMouseEventArgs)xevt;
        var evtArgs = viewportEvtArgs.MouseEventArgs;
        var viewport = viewportEvtArgs.Viewport;

        var pnt = evtArgs.GetPosition(viewport);

        if (VisualTreeHelper.HitTest(viewport, pnt) is RayMeshGeometry3DHitTestResult hittest)
            return (GeometryModel3D)hittest.ModelHit;

        return null;
    }
}

/*
 * Renders a wall swatch and exposes the rendered output as an object.
 */
namespace SolneNia.ViewModels.BuildBuy
{
    public interface IWallPreview
    {
        object Render { get; }
        void RenderWall(WallSwatchContent swatch);
    }
}

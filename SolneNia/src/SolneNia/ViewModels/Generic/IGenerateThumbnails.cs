/*
 * Decides whether a swatch texture needs a thumbnail, and generates one.
 */
namespace SolneNia.ViewModels.Generic
{
    public interface IGenerateThumbnails
    {
        IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture);
        bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture);
    }
}

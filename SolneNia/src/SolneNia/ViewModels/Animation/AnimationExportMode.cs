/*
 * Animation export targets: a package, or the game.
 */
namespace SolneNia.ViewModels.Animation
{
    public enum AnimationExportMode
    {
        Package,
        Game
    }
}

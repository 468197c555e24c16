/*
 * Content filter choices: all, game, or custom content.
 */
namespace SolneNia.Shared.ViewModels.Core
{
    public enum ContentType
    {
        All,
        Game,
        Custom
    }
}

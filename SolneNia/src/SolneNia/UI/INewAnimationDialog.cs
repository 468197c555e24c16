namespace SolneNia;

/// <summary>
/// The new-animation dialog that IWindow.ShowNewAnimationDialog hands back. Nothing in the
/// program reads a member of it.
/// </summary>
public interface INewAnimationDialog
{
}

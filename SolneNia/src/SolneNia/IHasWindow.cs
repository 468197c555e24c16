/*
 * Lets a dialog or view expose the window that hosts it.
 */
namespace SolneNia;

public interface IHasWindow
{
    IWindow Window { get; }
}

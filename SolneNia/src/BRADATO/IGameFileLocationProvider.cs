namespace BRADATO;

/// <summary>
/// A read-only view of game paths; ISettings declares GamePath and SimsDocumentsPath with setters.
/// </summary>
public interface IGameFileLocationProvider
{
    string GamePath { get; }
    string PackRoot { get; }
    string SimsDocumentsPath { get; }
}

namespace SolneNia;

/// <summary>
/// Marks a dialog that is shown modally (IAddResourceDialog, IPackIDDialog). Nothing in the
/// program reads a member of it.
/// </summary>
public interface IModal
{
}

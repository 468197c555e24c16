/*
 * A modal dialog returning the instance, type and group values of a new resource.
 */
namespace SolneNia;

public interface IAddResourceDialog : IModal, IHasWindow
{
    ulong Instance { get; }
    uint Type { get; }
    uint Group { get; }
}

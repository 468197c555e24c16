/*
 * Implemented by objects that expose a StyleCollectionEditor.
 */
namespace SolneNia.Shared
{
    public interface IHasStyleCollectionEditor
    {
        StyleCollectionEditor StyleCollectionEditor { get; }
    }
}

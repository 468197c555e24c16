/*
 * Change states for an element model: default, added, or removed.
 */
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public enum ElementModelChangeType
    {
        Default,
        Added,
        Removed,
    }
}

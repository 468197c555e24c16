/*
 * Implemented by objects that expose a swatch tuning editor.
 */
namespace SolneNia.Shared
{
    public interface IHasSwatchTuningEditor
    {
        ISwatchTuningEditor TuningEditor { get; }
    }
}

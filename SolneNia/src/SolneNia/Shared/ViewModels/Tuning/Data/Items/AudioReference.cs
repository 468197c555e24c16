using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    /// <summary>
    /// A tuning value naming a sound by its instance, as the audio picker lists it.
    /// </summary>
    public class AudioReference : TunableReferenceItem
    {
    }
}

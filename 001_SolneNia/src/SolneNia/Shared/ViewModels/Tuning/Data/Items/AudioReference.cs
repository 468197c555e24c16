// A tuning value naming a sound by its instance, as the audio picker lists it.
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    public class AudioReference : TunableReferenceItem
    {
    }
}

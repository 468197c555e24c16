/*
 * Replaces the base value chooser with one that opens the audio picker and stores the picked sound
 * as a resource key of the audio configuration type.
 */
using SolneNia.Shared.IO.Audio;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.Tuning.Document.Elements;

/// <summary>
/// A ResourceKey tuning value naming a sound (audio configuration), chosen with the audio picker.
/// </summary>
public class AudioReferenceModel : ResourceKeyReferenceModel
{
    public AudioReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        ChooseValueCommand = new GenericAsyncUserCommand(async () =>
        {
            var dlg_model = new AudioPickerViewModel();
            // A cancelled dialog, or a selection that is not an AudioReference, leaves
            // SelectedItem as it was.
            if (await Document.Window.PickTuningInstance(dlg_model) && dlg_model.SelectedItem is AudioReference audio)
            {
                // Group stays at its default of zero, and Instance keeps the picker's decimal
                // text.
                SelectedItem = new ResourceKeyReference { Type = AudioConfigurationResource.Type, Instance = audio.Instance, Name = audio.Name };
            }
        });
    }
}

/*
 * Edits the tuning reference (name and id) on the object definition of the content's selected
 * swatch. Definition is read from the content on every use and never cached, so each command acts
 * on whichever swatch is selected when it runs. Every change goes through SetTuning, which writes
 * the definition and then raises Refresh. A change of selected swatch on the content also raises
 * Refresh. Dispose must be called to unhook the handler from the content.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document.Elements;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// The tuning of an object's selected swatch (its object definition's tuning name and id): pick
    /// another, clear it, customize a copy of it into the package under a new name, or give every
    /// swatch the same tuning.
    /// </summary>
    public class ObjectTuningEditor : ViewModelBase, ISwatchTuningEditor, System.IDisposable
    {
        private const string TuningType = "object";

        private readonly ObjectCustomContentViewModel content;

        public ObjectTuningEditor(ObjectCustomContentViewModel content)
        {
            this.content = content;
            content.PropertyChanged += OnContentChanged;

            SetTuningCommand = new GenericAsyncUserCommand(async () =>
            {
                var picker = new TuningPickerViewModel(TuningType, null);
                // The tuning is set only when a definition exists, the picker was confirmed and an
                // item was chosen; the instance is parsed as a decimal number, the same form
                // Tuning writes.
                if (Definition != null && await content.Window.PickTuningInstance(picker) && picker.SelectedItem != null)
                    SetTuning(Definition, picker.SelectedItem.Name, ulong.Parse(picker.SelectedItem.Instance));
            });
            // Clearing sets both name and id to null, and is allowed only while Tuning is not
            // null.
            ClearTuningCommand = new GenericUserCommand(() => CanClearTuning, () => SetTuning(Definition, null, null));
            CustomizeTuningCommand = new GenericAsyncUserCommand(CustomizeTuning);
            ApplyTuningToAllSwatchesCommand = new GenericUserCommand(() => CanApplyTuningToAllSwatches, () =>
            {
                // The selected swatch is in this list too, so it receives its own values again;
                // swatches without a definition are skipped.
                foreach (var swatch in content.Swatches.OfType<ObjectSwatchItem>().Where(x => x.ObjectDefinition != null))
                    SetTuning(swatch.ObjectDefinition, Definition.Tuning, Definition.TuningId);
            });
        }

        private ObjectDefinitionResource Definition => content.SelectedObjectSwatch?.ObjectDefinition;

        /// <summary>
        /// An empty name means no tuning even when an id is set; a missing id shows as "0", so name
        /// "foo" with no id gives Instance "0".
        /// </summary>
        public TuningReference Tuning => string.IsNullOrEmpty(Definition?.Tuning) ? null : new TuningReference
        {
            Name = Definition.Tuning,
            Instance = (Definition.TuningId ?? 0).ToString(),
            Type = TuningType
        };

        public ICommand SetTuningCommand { get; set; }
        public ICommand ClearTuningCommand { get; set; }
        public ICommand CustomizeTuningCommand { get; set; }
        public ICommand ApplyTuningToAllSwatchesCommand { get; set; }

        public bool CanClearTuning => Tuning != null;

        public bool CanCustomizeTuning => Tuning != null;

        /// <summary>
        /// Needs at least two swatches, since one swatch would only be given its own tuning.
        /// </summary>
        public bool CanApplyTuningToAllSwatches => Definition != null && content.Swatches.Count > 1;

        /// <summary>
        /// The tuning is extracted from the game files, added to the package under the name asked
        /// for, and the swatch points at the copy.
        /// </summary>
        private async System.Threading.Tasks.Task CustomizeTuning()
        {
            var tuning = Tuning;
            if (tuning == null) return;
            string new_name = await content.Window.GetNewTuningName(tuning.Name);
            if (new_name == null) return;

            // Only the first extracted resource is used; if extraction returns nothing, the
            // definition is left unchanged.
            var extracted = (await CombinedTuning.ExtractTuningResources(new[] { tuning })).FirstOrDefault();
            if (extracted == null) return;
            var copy = extracted.Copy();
            copy.Name = new_name;
            content.LocalPackage.Add(copy, DBPFCompressionType.Zlib);
            // Definition is read again here, after the awaits, so the copy is assigned to
            // whichever swatch is selected at this moment.
            SetTuning(Definition, copy.Name, copy.Key.Instance);
        }

        private void SetTuning(ObjectDefinitionResource definition, string name, ulong? id)
        {
            definition.Tuning = name;
            definition.TuningId = id;
            Refresh();
        }

        private void OnContentChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property changes of the content are ignored.
            if (e.PropertyName == nameof(ObjectCustomContentViewModel.SelectedObjectSwatch))
                Refresh();
        }

        public void Dispose() => content.PropertyChanged -= OnContentChanged;

        private void Refresh()
        {
            OnPropertyChanged(nameof(Tuning));
            OnPropertyChanged(nameof(CanClearTuning));
            OnPropertyChanged(nameof(CanCustomizeTuning));
            OnPropertyChanged(nameof(CanApplyTuningToAllSwatches));
        }
    }
}

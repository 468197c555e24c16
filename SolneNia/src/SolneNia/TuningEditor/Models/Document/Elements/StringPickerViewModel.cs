/*
 * Combines a local and a global string picker behind one picker interface, forwarding
 * SelectedItem, Items and FilterText to whichever mode is selected. Each mode keeps its own
 * selection and filter, so switching modes shows that mode's state and raises change notifications
 * for all forwarded properties.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class StringPickerViewModel : ViewModelBase, IEditorPickerViewModel
    {
        private IEditorPickerViewModel selectedMode;

        public StringPickerViewModel()
        {
            Title = "Select game text...";

            Global = new GlobalStringPickerViewModel();
            Local = new LocalStringPickerViewModel();

            // SelectedMode must be set before FilterText below, because the FilterText accessors
            // read through it; the empty filter thus reaches only the Local mode.
            SelectedMode = Local;

            // Local comes first in the mode list, matching the initial selection.
            Modes = new IEditorPickerViewModel[] { Local, Global };

            FilterText = string.Empty;
        }

        public GlobalStringPickerViewModel Global { get; }
        public LocalStringPickerViewModel Local { get; }

        public IEnumerable<IEditorPickerViewModel> Modes { get; }
        public IEditorPickerViewModel SelectedMode
        {
            get => selectedMode;
            set
            {
                if (Equals(selectedMode, value))
                    return;
                selectedMode = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
                OnPropertyChanged(nameof(Items));
                OnPropertyChanged(nameof(FilterText));
                OnPropertyChanged(nameof(SelectedMode));
            }
        }

        public object SelectedItem
        {
            get => SelectedMode.SelectedItem;
            set
            {
                if (Equals(SelectedItem, value))
                    return;
                SelectedMode.SelectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Not stored here; it is always the selected mode's own collection.
        /// </summary>
        public System.Collections.ICollection Items => SelectedMode.Items;

        public string FilterText
        {
            get => SelectedMode.FilterText;
            set
            {
                if (string.Equals(FilterText, value))
                    return;
                SelectedMode.FilterText = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        public string Title { get; }
    }
}

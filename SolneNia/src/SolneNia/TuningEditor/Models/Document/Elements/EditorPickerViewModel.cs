/*
 * Base for searchable pickers. A derived class supplies FindItems, and every change to FilterText
 * reruns Search, which replaces the contents of FilteredItems with the matches. Each property
 * setter ignores an equal value; otherwise it sets IsChanged and raises a change notice. The
 * selection is exposed both as a typed T and, through IEditorPickerViewModel, as an untyped
 * object. Both routes raise the notice under the interface-qualified property name, so bindings on
 * either name refresh. Derived constructors set FilterText to string.Empty so the first search
 * runs: the field starts null, and null differs from "" under ordinal comparison.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public abstract class EditorPickerViewModel<T> : ViewModels.ViewModelBase, IEditorPickerViewModel
        where T : class
    {
        private T selectedItem;
        private string tooltip;
        private IWindow window;
        private string title;
        private string filterText;

        protected EditorPickerViewModel()
        {
            // Created here, before any derived constructor runs, so a Search triggered from a
            // derived constructor already has a collection to fill.
            FilteredItems = new ObservableCollection<T>();
        }

        public virtual T SelectedItem
        {
            get => selectedItem;
            set
            {
                if (object.Equals(selectedItem, value))
                {
                    return;
                }
                selectedItem = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IEditorPickerViewModel.SelectedItem");
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public ObservableCollection<T> FilteredItems { get; }
        public string Tooltip
        {
            get => tooltip;
            set
            {
                if (string.Equals(tooltip, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Tooltip));
            }
        }

        public IWindow Window
        {
            get => window;
            set
            {
                if (object.Equals(window, value))
                {
                    return;
                }
                window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }

        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string FilterText
        {
            get => filterText;
            set
            {
                if (string.Equals(filterText, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                filterText = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        ICollection IEditorPickerViewModel.Items => FilteredItems;

        object IEditorPickerViewModel.SelectedItem
        {
            get
            {
                return SelectedItem;
            }
            set
            {
                if (object.Equals(SelectedItem, value))
                {
                    return;
                }
                // A value that is not a T becomes null through the as cast, so assigning an object
                // of the wrong type clears the selection.
                SelectedItem = value as T;
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IEditorPickerViewModel.SelectedItem");
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Every FilterText notice, including the one from a derived constructor's first
            // assignment, reruns the search with the current filter text.
            if (propertyName == nameof(FilterText))
            {
                Search(FilterText);
            }
        }

        public void Search(string term)
        {
            var items = FindItems(term);
            // Cleared and refilled in place rather than replaced, because FilteredItems has no
            // setter; an empty result leaves it empty.
            FilteredItems.Clear();
            foreach (var item in items)
            {
                FilteredItems.Add(item);
            }
        }

        protected abstract System.Collections.Generic.IEnumerable<T> FindItems(string query);
    }
}

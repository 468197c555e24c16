/*
 * Backs a new tuning document dialog with the root classes sorted by display name, the selected
 * class and a document name. The selection is written to the static LastUsedClass whenever it
 * changes to a non-null value, so the next dialog preselects it.
 */
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SolneNia.TuningEditor.Models
{
    public class NewTuningDocumentViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so it is shared by every instance and survives after a dialog is discarded.
        /// </summary>
        public static TuningRootDescriptionModel LastUsedClass;

        public NewTuningDocumentViewModel(IEnumerable<TuningRootDescriptionModel> classes)
        {
            ClassNames = new ObservableCollection<TuningRootDescriptionModel>(classes.OrderBy(x => x.DisplayName));
            // LastUsedClass is used even when the new list does not contain it; otherwise the
            // first class is selected, or null when the list is empty.
            SelectedClass = LastUsedClass ?? ClassNames.FirstOrDefault();
        }

        private ObservableCollection<TuningRootDescriptionModel> _classNames;

        public ObservableCollection<TuningRootDescriptionModel> ClassNames
        {
            get { return _classNames; }
            set
            {
                if (Equals(_classNames, value))
                    return;

                _classNames = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ClassNames));
            }
        }

        private TuningRootDescriptionModel _selectedClass;

        public TuningRootDescriptionModel SelectedClass
        {
            get { return _selectedClass; }
            set
            {
                if (Equals(_selectedClass, value))
                    return;

                _selectedClass = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedClass));
            }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                    return;

                _name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Name));
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(SelectedClass):

                    // A null selection leaves the remembered class unchanged.
                    if (SelectedClass != null)
                        LastUsedClass = SelectedClass;
                    break;
            }
        }
    }
}

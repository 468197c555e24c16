/*
 * Lists tuning references of one type, optionally narrowed by a class restriction, for a picker
 * that searches them by name and instance.
 */
using System.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Data.Interfaces;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TuningPickerViewModel : EditorPickerViewModel<TuningReference>
    {
        /// <summary>
        /// The setter compares with string.Equals, so assigning the same text, or null again,
        /// raises nothing.
        /// </summary>
        private string? class_restriction;
        private string type;

        public TuningPickerViewModel(string type, string? class_restriction)
        {
            Type = type;
            ClassRestriction = class_restriction;
            FilterText = string.Empty;
        }
        public string? ClassRestriction
        {
            get => class_restriction;
            set
            {
                if (string.Equals(class_restriction, value))
                    return;
                class_restriction = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ClassRestriction));
            }
        }
        public string Type
        {
            get => type;
            set
            {
                if (string.Equals(type, value))
                    return;
                type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Type));
            }
        }

        public ITuningReferenceRepository TuningReferenceRepository
        {
            get => TuningEditorData.TuningReferenceRepository;
        }

        /// <summary>
        /// The repository's Init is called at the start of every search, before FindAll by Type and
        /// ClassRestriction. The match lowercases only Name and appends Instance unchanged; unlike
        /// the resource key picker the results keep the repository's order. An empty query returns
        /// all found references.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<Data.TuningReference> FindItems(string x)
        {
            TuningReferenceRepository.Init();

            var list = TuningReferenceRepository.FindAll(Type, ClassRestriction).ToArray();
            if (!string.IsNullOrEmpty(x))
            {
                return list.Where(y => (y.Name.ToLower() + y.Instance).Contains(x.ToLower())).ToArray();
            }
            else
            {
                return list.ToArray();
            }
        }
    }
}

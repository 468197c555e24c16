/*
 * Lists resource key references of the given types for a picker, filtered by a search query and
 * ordered by Name.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class ResourceKeyPickerViewModel : EditorPickerViewModel<ResourceKeyReference>
    {
        private uint[] types;

        public ResourceKeyPickerViewModel(uint[] types)
        {
            Types = types;
            FilterText = string.Empty;
        }

        public uint[] Types
        {
            get => types;
            set
            {
                if (Equals(types, value))
                    return;
                types = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Types));
            }
        }

        public IResourceKeyReferenceRepository ResourceKeyRepository
        {
            get => TuningEditorData.ResourceKeyRepository;
        }

        /// <summary>
        /// Each search fetches the references of Types from the shared repository anew. Only Name
        /// is lowercased before the Instance text is appended, so the Instance part is compared
        /// with the lowercased query as written. An empty query keeps every reference; either way
        /// the result is sorted by Name.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ResourceKeyReference> FindItems(string x)
        {
            var list = ResourceKeyRepository.FindAll(Types).ToArray();
            IEnumerable<ResourceKeyReference> enumerable;
            if (!string.IsNullOrEmpty(x))
            {
                enumerable = list.Where(y => (y.Name.ToLower() + y.Instance).Contains(x.ToLower()));
            }
            else
            {
                IEnumerable<ResourceKeyReference> enumerable2 = list;
                enumerable = enumerable2;
            }
            return enumerable.OrderBy(a => a.Name).ToArray();
        }
    }
}

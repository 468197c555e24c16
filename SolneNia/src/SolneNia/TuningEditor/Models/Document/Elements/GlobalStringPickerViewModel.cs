/*
 * Picker over the named entries of StringTableRepository, filtered on the lowercase name plus the
 * instance text.
 */
using SolneNia.TuningEditor.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class GlobalStringPickerViewModel : EditorPickerViewModel<ITuningReferenceItem>
    {
        public GlobalStringPickerViewModel()
        {
            Title = "Global";
            FilterText = string.Empty;
        }

        public IStringTableRepository StringTableRepository => TuningEditorData.StringRepository;

        protected override IEnumerable<ITuningReferenceItem> FindItems(string query)
        {
            // Entries with a null or empty Name are dropped before filtering, so they never
            // appear, even when the query is empty.
            IEnumerable<StringTableEntryReference> allItems = StringTableRepository.FindAll().Where(x => !string.IsNullOrEmpty(x.Name));
            return !string.IsNullOrEmpty(query) ? allItems.Where(y => (y.Name.ToLower() + y.Instance.ToString()).Contains(query.ToLower())).ToArray() : allItems.ToArray();
        }
    }
}

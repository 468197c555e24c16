using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// A titled picker with an untyped item collection, filter text and a settable selected item.
    /// </summary>
    public interface IEditorPickerViewModel
    {
        object SelectedItem { get; set; }
        System.Collections.ICollection Items { get; }
        string FilterText { get; set; }
        string Title { get; }
    }
}

/*
 * A window whose ViewModel is its DataContext, cast to TuningDocumentModel on read.
 */
using SolneNia.TuningEditor.Models.Document;
using SolneNia.UI.Core;

namespace SolneNia.TuningEditor.UI
{
    public class TuningEditorWindow : BRADATOWindow
    {
        public TuningEditorWindow()
        {
        }
        
        public TuningDocumentModel ViewModel
        {
            get => (TuningDocumentModel)DataContext;
            set => DataContext = value;
        }
    }
}

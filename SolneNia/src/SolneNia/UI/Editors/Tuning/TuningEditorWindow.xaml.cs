using SolneNia.TuningEditor.Models.Document;
using SolneNia.UI.Core;
using Serilog;
using System.Windows;

namespace SolneNia.UI.Editors.Tuning
{
    public partial class TuningEditorWindow : BRADATOWindow
    {
    }
}

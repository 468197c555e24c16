// BatchFixMenuItemViewModel: the folder menu's item for one batch fix, shown by the fix's title.
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Batch;

public class BatchFixMenuItemViewModel : MenuItemViewModel
{
    public BatchFixMenuItemViewModel(BatchResourceEditor editor)
    {
        Editor = editor;
        Text = editor.TitleText;
    }

    public BatchResourceEditor Editor { get; }
}

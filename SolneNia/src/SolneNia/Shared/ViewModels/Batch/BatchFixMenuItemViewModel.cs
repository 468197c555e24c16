using System.Windows.Input;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.MyCC;

namespace SolneNia.Shared.ViewModels.Batch;

/// <summary>
/// The folder menu's item for one batch fix, shown by the fix's title; its command hands the fix
/// and the folder the menu is opened on to the window's batch fix runner.
/// </summary>
public class BatchFixMenuItemViewModel : MenuItemViewModel
{
    public BatchFixMenuItemViewModel(BatchResourceEditor editor)
    {
        Editor = editor;
        Text = editor.TitleText;
        Command = new GenericUserCommand(x =>
        {
            if (x is ModFolderViewModel folder)
                folder.Window.ShowBatchFixRunner(Editor, folder.Path);
        });
    }

    public BatchResourceEditor Editor { get; }

    /// <summary>
    /// Takes the folder node (ModFolderViewModel) as its parameter.
    /// </summary>
    public ICommand Command { get; }
}

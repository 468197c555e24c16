using System.Linq;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared.Common
{
    /// <summary>
    /// The cheat code of a batch fix (StudioCheatCodes.RegisterOldBatchFixCodes): it runs the fix
    /// over the game's Mods folder, or over the folder given after the code, and reports the
    /// packages it changed.
    /// </summary>
    public class BatchFixPackageCommand<T> : StudioPackageCommand where T : BatchResourceEditor, new()
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            var fix = new T();
            var folder = args.FirstOrDefault() ?? AppGlobals.EAModsFolder;
            var changed = await fix.Run(App.HomeWindow, folder);
            App.HomeWindow.ShowInfo(string.Join(Environment.NewLine, changed.Prepend(fix.Log.ToString())), Localization.Get(fix.TitleText) ?? fix.TitleText);
        }
    }
}

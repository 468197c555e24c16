using System;
using System.IO;
using System.Linq;
using SolneNia.Util;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// The game's patch state that AppModel reads before loading the game files: Patching is true
    /// while the game's updater has patch files staged in the game folder (the same files
    /// AppExt.IsPatching looks for beside a package). The FSW form follows the folder as files come
    /// and go.
    /// </summary>
    public class EAPatchWatchingViewModel : ViewModelBase
    {
        const string kEAPatch = ".eaPatchDiff";
        const string kDipEAPatch = "_DiP_STAGED.eaPatchBFI";

        bool patching;
        string game_path;

        public bool Patching
        {
            get => patching;
            protected set => Set(ref patching, value);
        }

        public virtual string GamePath
        {
            get => game_path;
            set
            {
                if (Set(ref game_path, value))
                    Refresh();
            }
        }

        public static bool IsPatchFile(string path)
        {
            return !string.IsNullOrEmpty(path) && (path.Contains(kEAPatch) || path.Contains(kDipEAPatch));
        }

        public void Refresh()
        {
            Patching = !string.IsNullOrEmpty(GamePath) && Directory.Exists(GamePath)
                && Directory.EnumerateFiles(GamePath, "*", SearchOption.AllDirectories).Any(IsPatchFile);
        }
    }

    public class EAPatchWatchingViewModelFSW : EAPatchWatchingViewModel, IDisposable
    {
        IFileWatcher watcher;

        public override string GamePath
        {
            get => base.GamePath;
            set
            {
                base.GamePath = value;
                Dispose();
                if (!string.IsNullOrEmpty(value) && Directory.Exists(value))
                {
                    watcher = new FileWatcher();
                    watcher.Watch(value, c =>
                    {
                        if (IsPatchFile(c.FullPath) || IsPatchFile(c.OldFullPath))
                            Refresh();
                    });
                }
            }
        }

        public void Dispose()
        {
            watcher?.Dispose();
            watcher = null;
        }
    }
}

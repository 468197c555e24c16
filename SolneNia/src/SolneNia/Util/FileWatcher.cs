using System;
using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// A change seen under a watched folder.
    /// </summary>
    public class FileWatcherChange
    {
        public WatcherChangeTypes ChangeType { get; set; }
        public string FullPath { get; set; }
        public string OldFullPath { get; set; }
    }

    /// <summary>
    /// The IFileWatcher over FileSystemWatcher that reports the changes seen under a watched folder
    /// (the mod manager watches its mods folder with it).
    /// </summary>
    public class FileWatcher : IFileWatcher
    {
        FileSystemWatcher watcher;

        public void Watch(string path, Action<FileWatcherChange> fswOnChanged)
        {
            Dispose();
            watcher = new FileSystemWatcher(path) { IncludeSubdirectories = true };
            watcher.Created += (s, e) => fswOnChanged(new FileWatcherChange { ChangeType = e.ChangeType, FullPath = e.FullPath });
            watcher.Changed += (s, e) => fswOnChanged(new FileWatcherChange { ChangeType = e.ChangeType, FullPath = e.FullPath });
            watcher.Deleted += (s, e) => fswOnChanged(new FileWatcherChange { ChangeType = e.ChangeType, FullPath = e.FullPath });
            watcher.Renamed += (s, e) => fswOnChanged(new FileWatcherChange { ChangeType = e.ChangeType, FullPath = e.FullPath, OldFullPath = e.OldFullPath });
            watcher.EnableRaisingEvents = true;
        }

        public void Dispose()
        {
            watcher?.Dispose();
            watcher = null;
        }
    }
}

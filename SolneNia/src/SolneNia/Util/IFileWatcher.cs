/*
 * A disposable watcher that calls back with a FileWatcherChange for the path it watches.
 */
using System;

namespace SolneNia.Util
{
    public interface IFileWatcher : IDisposable
    {
        void Watch(string path, Action<FileWatcherChange> fswOnChanged);
    }
}

using System;
using SolneNia.Data;

namespace SolneNia.Data.FileDb
{
    /// <summary>
    /// Lifecycle of the file table: Ready, then Loading, then Finished.
    /// </summary>
    public enum FiletableState
    {
        Ready, Loading, Finished
    }

    public class FiletableStateEventArgs : EventArgs
    {
        public FiletableStateEventArgs()
        {
        }

        public FiletableStateEventArgs(FiletableState filetableState)
        {
            FiletableState = filetableState;
        }

        /// <summary>
        /// This property has no public setter; it is set through the constructor and reads as
        /// Ready when none is given.
        /// </summary>
        public FiletableState FiletableState { get; private set; }
    }

    public delegate void FiletableStatusChangedHandler(Sims4FileTable sender, FiletableStateEventArgs e);
}

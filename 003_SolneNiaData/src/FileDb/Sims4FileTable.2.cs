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
        /// <summary>
        /// This property has no public setter and no constructor sets it, so it always reads as
        /// Ready.
        /// </summary>
        public FiletableState FiletableState { get; private set; }
    }

    public delegate void FiletableStatusChangedHandler(Sims4FileTable sender, FiletableStateEventArgs e);
}

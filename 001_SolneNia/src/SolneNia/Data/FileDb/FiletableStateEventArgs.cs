using SolneNia.Data.FileDb.Types;
using SolneNia.Data.IO.Reader;
using SolneNia.Data.IO.Writer;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace SolneNia.Data.FileDb
{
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
        /// Has no public setter, so it stays at its default unless set through the constructor or
        /// inside this class.
        /// </summary>
        public FiletableState FiletableState { get; private set; }
    }
}

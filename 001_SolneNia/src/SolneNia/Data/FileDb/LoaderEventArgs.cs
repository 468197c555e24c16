/*
 * Event data that carries an ILoader, set once through the constructor.
 */
using System;

namespace SolneNia.Data.FileDb
{
    public class LoaderEventArgs : EventArgs
    {
        public LoaderEventArgs(ILoader loader)
        {
            Loader = loader;
        }

        public ILoader Loader { get; private set; }
    }
}

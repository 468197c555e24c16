/*
 * Carries a resource key's previous value and its new value.
 */
using System;

namespace SolneNia.Data.IO.Core
{
    public class ResourceKeyChangedEventArgs : EventArgs
    {
        public IResourceKey From { get; set; }
        public IResourceKey To { get; set; }
    }
}

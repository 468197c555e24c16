/*
 * A resource that holds the exception raised while its data was read, and whose Message returns
 * that exception's full ToString text.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package
{
    public class UnreadableDataResource : BasicResource
    {
        public Exception Error { get; set; }
        public string Message
        {
            get { return Error.ToString(); }
            set {}
        }
        public UnreadableDataResource() { }
        public UnreadableDataResource(IResourceKey key) : base(key) { }
    }
}

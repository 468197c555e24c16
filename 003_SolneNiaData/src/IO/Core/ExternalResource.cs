/*
 * Stands for a resource known only by its key. ToString shows the key, or an empty string when the
 * key is null. Read and Write both throw NotSupportedException, so the resource cannot be
 * serialized directly.
 */
using System;

namespace SolneNia.Data.IO.Core
{
    public class ExternalResource : PackedResource
    {
        public ExternalResource() : this(0)
        {
        }

        public ExternalResource(IResourceKey key) : base(key)
        {
        }

        public ExternalResource(uint type) : base(type)
        {
        }

        public override string ToString()
        {
            return Key == null ? "" : Key.ToString();
        }

        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            throw new NotSupportedException();
        }

        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            throw new NotSupportedException();
        }
    }
}

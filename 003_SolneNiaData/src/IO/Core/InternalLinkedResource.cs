namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A linked resource that is compared by identity rather than by its key.
    /// </summary>
    public abstract class InternalLinkedResource : LinkedResource
    {
        /// <summary>
        /// This is a per-instance token, so the hash code stays the same even when Key is
        /// reassigned later.
        /// </summary>
        private readonly object id;

        protected InternalLinkedResource(IResourceKey key) : base(key)
        {
            id = new object();
        }

        protected InternalLinkedResource(uint type) : this(new ResourceKey(type)) { }

        /// <summary>
        /// Identity equality lets two instances with the same key become separate blocks in the
        /// serializer's GetBlockIndex lookup.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return this == obj;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}

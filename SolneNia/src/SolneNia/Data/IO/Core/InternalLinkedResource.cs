/*
 * Gives linked resources identity equality: two instances are equal only when they are the same
 * object, whatever their keys.
 */
namespace SolneNia.Data.IO.Core
{
    public abstract class InternalLinkedResource : LinkedResource
    {
        object id;
        protected InternalLinkedResource(IResourceKey key) : base(key)
        {
            // A per-instance object supplies a hash code that never changes, even if the key does.
            id = new object();
        }

        protected InternalLinkedResource(uint type) : this(new ResourceKey(type))
        {
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}

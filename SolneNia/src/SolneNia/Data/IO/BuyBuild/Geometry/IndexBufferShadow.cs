/*
 * An IndexBuffer under its own resource type id. Equality is by identity: each instance creates a
 * private object whose hash code becomes its own, and Equals compares those hash codes rather than
 * any index data.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class IndexBufferShadow : IndexBuffer, System.IEquatable<IndexBufferShadow>
    {
        public static uint Type = 0x229684F;
        private readonly object id;

        public IndexBufferShadow(IResourceKey key) : base(key)
        {
            id = new object();
        }

        public IndexBufferShadow() : this(new ResourceKey(Type))
        {
        }

        public bool Equals(IndexBufferShadow other)
        {
            return other.GetHashCode() == GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj.GetHashCode() == GetHashCode();
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}

/*
 * An IndexBuffer under its own type id whose equality is per instance: each object gets a private
 * identity token at construction, and both Equals overloads compare hash codes of that token, so
 * two shadows with identical data are unequal.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class IndexBufferShadow : IndexBuffer, IEquatable<IndexBufferShadow>
    {
        private readonly object id;

        public IndexBufferShadow(IResourceKey key) : base(key)
        {
            id = new object();
        }

        /// <summary>
        /// Hides IndexBuffer.Type, so the parameterless constructor here keys the resource with
        /// this value.
        /// </summary>
        public new static uint Type = 0x229684F;

        public IndexBufferShadow() : this(new ResourceKey(Type))
        {
        }

        public bool Equals(IndexBufferShadow other)
        {
            return other?.GetHashCode() == GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj?.GetHashCode() == GetHashCode();
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}

/*
 * Same vertex buffer block as VertexBuffer but under its own resource type, whose static Type
 * field hides the base one.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexBufferShadow : VertexBuffer
    {
        public static uint Type = 0x229684Bu;

        public VertexBufferShadow(IResourceKey key)
            : base(key)
        {
        }
        public VertexBufferShadow()
            : this(new ResourceKey(Type))
        {
        }
    }
}

/*
 * Defines a resource type with a fixed Type id; the parameterless constructor builds its key from
 * that id, and it adds no other members.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Video
{
    public class AVIResource : BasicResource
    {
        public new static uint Type = 0x376840D7;

        public AVIResource(IResourceKey key)
            : base(key)
        {
        }

        public AVIResource()
            : this(new ResourceKey(Type))
        {
        }
    }
}

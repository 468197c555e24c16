/*
 * Represents an Audio Video Interleave resource and adds no parsing of its own; the parameterless
 * constructor builds a key from the static Type.
 */
using System;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Video
{
    /// <summary>
    /// Audio Video Interleave resource
    /// </summary>
    public class AVIResource : BasicResource
    {
        public AVIResource(IResourceKey key)
            : base(key)
        {

        }

        public AVIResource()
            : this(new ResourceKey(Type))
        {
            
        }

        public static uint Type = 0x376840D7u;
    }
}

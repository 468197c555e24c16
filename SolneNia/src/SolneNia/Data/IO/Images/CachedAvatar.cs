/*
 * Declares a catalog thumbnail resource whose parameterless constructor builds its key from the
 * static Type value.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Images
{
    public class CachedAvatar : CatalogThumbnail
    {
        public static uint Type = 0xD7937D10;

        public CachedAvatar(IResourceKey key)
            : base(key)
        {
        }

        public CachedAvatar()
            : this(new ResourceKey(Type))
        {
        }
    }
}

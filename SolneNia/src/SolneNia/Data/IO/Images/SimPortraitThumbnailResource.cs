/*
 * Ties CatalogThumbnail to a default type number, or to any type the caller passes.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images
{
    public class SimPortraitThumbnailResource(IResourceKey key) : CatalogThumbnail(key)
    {
        public static uint Type = 3253562677;

        /// <summary>
        /// Forwards Type to the uint overload, which then builds the key.
        /// </summary>
        public SimPortraitThumbnailResource() : this(Type)
        {
            
        }

        /// <summary>
        /// Builds the key from the type alone, with no other key arguments.
        /// </summary>
        public SimPortraitThumbnailResource(uint type) : this(new ResourceKey(type))
        {

        }
    }
}

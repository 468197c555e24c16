/*
 * Declares a catalog thumbnail resource whose parameterless constructor keys it with the class's
 * own static Type value.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Images
{
    public class ApartmentThumbnail2 : CatalogThumbnail
    {
        public static uint Type = 0xBD491726;

        public ApartmentThumbnail2(IResourceKey key)
            : base(key)
        {
        }

        public ApartmentThumbnail2()
            : this(new ResourceKey(Type))
        {
        }
    }
}

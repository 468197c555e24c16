/*
 * Treats two metadata rows as equal when their PrototypeId strings match, so sets and Distinct
 * keep one row per prototype.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.Data.FileDb.Models
{
    public class MetadataPrototypeComparer : IEqualityComparer<ContentMetadata>
    {
        public bool Equals(ContentMetadata x, ContentMetadata y)
        {
            // Uses an ordinal, case-sensitive comparison. A null PrototypeId on x throws
            // NullReferenceException.
            return x.PrototypeId.Equals(y.PrototypeId);
        }

        public int GetHashCode(ContentMetadata obj)
        {
            return obj.PrototypeId.GetHashCode();
        }
    }
}

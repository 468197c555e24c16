/*
 * Common base of the light resource classes such as ClipResourceFast. It passes both constructor
 * forms on to PackedResource and adds nothing else.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.FileDb.Models
{
    public abstract class FastResource : PackedResource
    {
        protected FastResource(IResourceKey key) : base(key) { }
        protected FastResource(uint type) : base(type) { }
    }
}

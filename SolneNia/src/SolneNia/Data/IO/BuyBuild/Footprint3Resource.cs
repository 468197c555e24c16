/*
 * Footprint resource subtype that takes all behaviour from FootprintResource and only fixes the
 * type number placed in a new key when none is given.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data.IO.BuyBuild
{
    public class Footprint3Resource : FootprintResource
    {
        public static uint Type = 0xB6E05E4F;
     
        public Footprint3Resource() : this(new ResourceKey(Type)) { }

        public Footprint3Resource(IResourceKey key) : base(key) { }
    }
}

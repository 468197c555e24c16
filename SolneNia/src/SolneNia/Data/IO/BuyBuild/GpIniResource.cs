/*
 * Declares a resource type that adds nothing to BasicResource beyond the type id used by its
 * parameterless constructor.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    public class GpIniResource : BasicResource
    {
        public static uint Type = 0x8614BED9;

        public GpIniResource() : this(new ResourceKey(Type))
        { }

        public GpIniResource(IResourceKey key) : base(key)
        {
        }
    }
}

/*
 * Declares a text resource under its own type id, with a parameterless constructor that builds the
 * key from it and an empty display name.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared
{
    public class WorldLotObjectsResource : TextResource, IDisplayName
    {
        public static uint Type = 0x91568FD8U;

        public WorldLotObjectsResource(IResourceKey key) : base(key)
        {
        }

        public WorldLotObjectsResource() : this(new ResourceKey(Type))
        {
        }

        public string DisplayName => "";
    }
}

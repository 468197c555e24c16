/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor creates a key
 * from Type and passes it on.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class BroadcasterTuningResource : TuningResourceBase
    {
        public static uint Type = 0xDEBAFB73;

        public BroadcasterTuningResource(IResourceKey key) : base(key)
        { }

        public BroadcasterTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

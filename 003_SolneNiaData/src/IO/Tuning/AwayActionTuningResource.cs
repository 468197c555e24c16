/*
 * Subclass of TuningResourceBase for the id in Type; without a key argument, a new key is built
 * from Type.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class AwayActionTuningResource : TuningResourceBase
    {
        public static uint Type = 0xAFADAC48;

        public AwayActionTuningResource(IResourceKey key) : base(key)
        { }

        public AwayActionTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

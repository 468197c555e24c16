/*
 * Tuning resource whose parameterless constructor builds its key from the static Type id; any
 * other key goes straight to the base class.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Shared
{
    public class DevelopmentalMilestoneTuning : TuningResourceBase
    {
        public static uint Type = 0xC5224F94;

        public DevelopmentalMilestoneTuning() : this(new ResourceKey(Type)) { }

        public DevelopmentalMilestoneTuning(IResourceKey key) : base(key)
        {
        }
    }
}

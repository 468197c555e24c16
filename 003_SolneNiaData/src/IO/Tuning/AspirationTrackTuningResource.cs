/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor chains to the
 * key constructor with a new key.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class AspirationTrackTuningResource : TuningResourceBase
    {
        public static uint Type = 0xC020FCAD;

        public AspirationTrackTuningResource(IResourceKey key) : base(key)
        { }

        public AspirationTrackTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

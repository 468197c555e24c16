/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor keys the new
 * instance by that id.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class BalloonTuningResource : TuningResourceBase
    {
        public static uint Type = 0xEC6A8FC6;

        public BalloonTuningResource(IResourceKey key) : base(key)
        { }

        public BalloonTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor builds a new
 * key from that id.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class AnimationTuningResource : TuningResourceBase
    {
        public static uint Type = 0xEE17C6AD;

        public AnimationTuningResource(Core.IResourceKey key) : base(key)
        { }

        public AnimationTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

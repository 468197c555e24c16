/*
 * Subclass of TuningResourceBase for the id in Type; both constructors route a key to the base.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class ClubSeedTuningResource : TuningResourceBase
    {
        public static uint Type = 0x2F59B437;

        public ClubSeedTuningResource(Core.IResourceKey key) : base(key)
        { }

        public ClubSeedTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

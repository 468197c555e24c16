/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor chains through
 * the key constructor.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class CareerTrackTuningResource : TuningResourceBase
    {
        public static uint Type = 0x48C75CE3;

        public CareerTrackTuningResource(Core.IResourceKey key) : base(key)
        { }

        public CareerTrackTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

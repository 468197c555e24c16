/*
 * Subclass of TuningResourceBase for the id in Type; callers pass a key, or one is built from
 * Type.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class CareerLevelTuningResource : TuningResourceBase
    {
        public static uint Type = 0x2C70ADF8;

        public CareerLevelTuningResource(Core.IResourceKey key) : base(key)
        { }

        public CareerLevelTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

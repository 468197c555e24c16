/*
 * Subclass of TuningResourceBase for the id in Type; without an argument, the key is built from
 * Type.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class CareerTuningResource : TuningResourceBase
    {
        public static uint Type = 0x73996BEB;

        public CareerTuningResource(Core.IResourceKey key) : base(key)
        { }

        public CareerTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

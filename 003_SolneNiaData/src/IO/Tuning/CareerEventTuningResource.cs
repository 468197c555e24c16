/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor supplies a key
 * made from Type.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class CareerEventTuningResource : TuningResourceBase
    {
        public static uint Type = 0x94420322;

        public CareerEventTuningResource(Core.IResourceKey key) : base(key)
        { }

        public CareerEventTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

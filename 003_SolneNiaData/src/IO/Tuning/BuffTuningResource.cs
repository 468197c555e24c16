/*
 * Subclass of TuningResourceBase for the id in Type; both constructors end at the base.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class BuffTuningResource : TuningResourceBase
    {
        public static uint Type = 0x6017E896;

        public BuffTuningResource(Core.IResourceKey key) : base(key)
        { }

        public BuffTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

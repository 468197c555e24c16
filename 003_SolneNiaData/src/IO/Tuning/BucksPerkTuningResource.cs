/*
 * Subclass of TuningResourceBase for the id in Type; a missing key is replaced by one built from
 * Type.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class BucksPerkTuningResource : TuningResourceBase
    {
        public static uint Type = 0xEC3DA10E;

        public BucksPerkTuningResource(Core.IResourceKey key) : base(key)
        { }

        public BucksPerkTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}

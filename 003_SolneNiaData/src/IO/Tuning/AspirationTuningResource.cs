/*
 * Subclass of TuningResourceBase for the id in Type; both constructors hand a key to the base.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class AspirationTuningResource : TuningResourceBase
    {
        public static uint Type = 0x28B64675;

        public AspirationTuningResource(IResourceKey key) : base(key)
        { }

        public AspirationTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

/*
 * Subclass of TuningResourceBase tagged by Type; callers pass a key, or the parameterless
 * constructor makes one from Type.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public class AspirationCategoryTuningResource : TuningResourceBase
    {
        public static uint Type = 0xE350DBD8;

        public AspirationCategoryTuningResource(IResourceKey key) : base(key)
        { }

        public AspirationCategoryTuningResource() : this(new ResourceKey(Type))
        { }
    }
}

/*
 * Tuning resource; the parameterless constructor keys it with the static Type id, and otherwise
 * the given key is used.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Shared
{
    public class WhimTuning : TuningResourceBase
    {
        public static uint Type = 0x749A0636;

        public WhimTuning() : this(new ResourceKey(Type)) { }

        public WhimTuning(IResourceKey key) : base(key)
        {
        }
    }
}

/*
 * Tuning resource whose parameterless constructor builds its key from the static Type value
 * 0x03B33DDF.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public class TuningResource : TuningResourceBase
{
    public TuningResource(IResourceKey key) : base(key) { }

    public TuningResource() : this(new ResourceKey(Type)) { }

    public static uint Type = 0x03B33DDF;
}

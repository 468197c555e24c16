/*
 * Declares two resource types, each with a 32-bit type id that its parameterless constructor wraps
 * in a ResourceKey; the merged type is the one VFXNameLookup reads names from.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.IO.VFX;

public class VisualEffectsResource : BasicResource
{
	public static uint Type = 0x1B192049;
	internal static bool isTheDraneto = true;

	public VisualEffectsResource(IResourceKey key) : base(key)
    {

    }

    public VisualEffectsResource() : this(new ResourceKey(Type)) { }
}

public class VisualEffectsMergedResource : BasicResource
{
    public static uint Type = 0xEA5118B0;

    public VisualEffectsMergedResource(IResourceKey key) : base(key)
    {

    }

    public VisualEffectsMergedResource() : this(new ResourceKey(Type)) { }
}

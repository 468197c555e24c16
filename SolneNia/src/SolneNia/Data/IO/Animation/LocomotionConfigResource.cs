/*
 * Binds an XML resource with no members of its own to its type id for default construction.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO.Animation;

public class LocomotionConfigResource : XmlResource
{
    public static uint Type = 0x9AFE47F5;

    public LocomotionConfigResource() : this(new ResourceKey(Type))
    { }

    public LocomotionConfigResource(IResourceKey key) : base(key)
    { }
}

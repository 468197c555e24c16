using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package;

/// <summary>
/// Placeholder with no content: Read consumes nothing and Write emits nothing.
/// </summary>
public class DeletedResource : PackedResource
{
    public DeletedResource() : this(new ResourceKey())
    {
    }
    
    public DeletedResource(IResourceKey key) : base(key)
    {
    }

    public override void Read(Stream stream)
    {
    }

    public override void Write(Stream stream)
    {
    }
}

using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

/// <summary>
/// One entry of a WaterMaskListResource, the key of a water mask the world uses. Its stored form is
/// known nowhere in the tree; it is kept as a resource key in type, group, instance order, as the
/// lot architecture records store the keys they refer to.
/// </summary>
public class WaterMaskReference : Serializable
{
    public IResourceKey Key { get; set; } = new ResourceKey();

    public override void Read(Stream stream)
    {
        new BinaryStreamWrapper(stream).ReadTGI(Key);
    }

    public override void Write(Stream stream)
    {
        new BinaryStreamWrapper(stream).WriteTGI(Key);
    }
}

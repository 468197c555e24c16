// WaterMaskReference: one entry of a WaterMaskListResource, the key of a water mask the world
// uses. Its stored form is known nowhere in the tree; it is kept as the resource key (type, group,
// instance), the form the other world lists in this folder store their references in.
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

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

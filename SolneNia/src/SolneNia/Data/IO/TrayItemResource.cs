using System.IO;
using EA.Draneto.Network;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Data.IO;

/// <summary>
/// A tray entry's metadata (.trayitem in the tray folder), a TrayMetadata message; its name is the
/// item's display name, which the lot architecture export puts in front of a blueprint's files.
/// Layout (unverified, known nowhere in the tree): version, then the message with an Int32 length
/// prefix, as the household file beside it keeps its data.
/// </summary>
public class TrayItemResource : PackedResource, IDisplayName
{
    public static uint Type = 0x2A70FB6E;

    public TrayItemResource(IResourceKey key) : base(key)
    {
    }

    public TrayItemResource() : this(new ResourceKey(Type))
    {
    }

    public uint Version { get; set; }

    public TrayMetadata Metadata { get; set; } = new TrayMetadata();

    public string DisplayName => Metadata?.name;

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
        Metadata = ProtoBuf.Serializer.Deserialize<TrayMetadata>(new MemoryStream(s.ReadBytes(s.ReadInt32())));
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
        var ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, Metadata);
        s.Write((int)ms.Length);
        s.Write(ms.ToArray());
    }
}

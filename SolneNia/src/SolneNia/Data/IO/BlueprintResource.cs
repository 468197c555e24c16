using System.IO;
using EA.Draneto.Network;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Data.IO;

/// <summary>
/// A saved lot's blueprint (.blueprint in the tray folder): its object list, items, architecture
/// records and images (BluePrintData). The lot architecture export reads its architecture records;
/// the tray file name parser maps the extension to its type. The layout follows BluePrintData's
/// members in order; the framing (Int32 counts and length prefixes) is unverified, known nowhere in
/// the tree.
/// </summary>
public class BlueprintResource : PackedResource
{
    public static uint Type = 0x3924DE26;

    public BlueprintResource(IResourceKey key) : base(key)
    {
    }

    public BlueprintResource() : this(new ResourceKey(Type))
    {
    }

    public BluePrintData BluePrintData { get; set; } = new BluePrintData();

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        var data = new BluePrintData();
        data.U1 = s.ReadInt32();
        data.Objects = ProtoBuf.Serializer.Deserialize<LotObjectList>(new MemoryStream(s.ReadBytes(s.ReadInt32())));
        data.U2 = s.ReadUInt32();
        var items = s.ReadInt32();
        for (int i = 0; i < items; i++)
            data.Items.Add(new BlueprintItem { U1 = s.ReadUInt64(), U2 = s.ReadUInt64() });
        data.ArchitectureBundle.Read(new MemoryStream(s.ReadBytes(s.ReadInt32())));
        var images = s.ReadInt32();
        for (int i = 0; i < images; i++)
        {
            var image = new BluePrintImageData { U1 = s.ReadHex(7) };
            image.ImageData = s.ReadBytes(s.ReadInt32());
            image.B1 = s.ReadByte();
            image.B2 = s.ReadByte();
            data.Images.Add(image);
        }

        BluePrintData = data;
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        var data = BluePrintData;
        s.Write(data.U1);
        var objects = new MemoryStream();
        if (data.Objects != null)
            ProtoBuf.Serializer.Serialize(objects, data.Objects);
        s.Write((int)objects.Length);
        s.Write(objects.ToArray());
        s.Write(data.U2);
        s.Write(data.Items.Count);
        foreach (var item in data.Items)
        {
            s.Write(item.U1);
            s.Write(item.U2);
        }

        var bundle = new MemoryStream();
        data.ArchitectureBundle.Write(bundle);
        s.Write((int)bundle.Length);
        s.Write(bundle.ToArray());
        s.Write(data.Images.Count);
        foreach (var image in data.Images)
        {
            s.WriteHex(image.U1);
            s.Write(image.ImageData?.Length ?? 0);
            s.Write(image.ImageData ?? new byte[0]);
            s.Write(image.B1);
            s.Write(image.B2);
        }
    }
}

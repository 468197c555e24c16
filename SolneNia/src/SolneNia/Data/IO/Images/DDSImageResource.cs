/*
 * Treats the resource's Data bytes as a DDS image. RawImageData reads and writes those bytes
 * directly, while Bitmap decodes them again on every access.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class DDSImageResource : Sims4Image
{
    public static uint Type = 3066607264;

    public DDSImageResource() : this(new ResourceKey(Type))
    {
    }

    public DDSImageResource(IResourceKey key) : base(key)
    {
    }

    public override string Extension => "dds";

    public override byte[] RawImageData { get => Data; set => Data = value; }

    public override IBitmap Bitmap => TC.DDS.DecompressImage(Data, false);
}

using System;
using System.IO;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS;

/// <summary>
/// The package's shuffled texture layout (DST1/DST5): a DXT1/DXT5 DDS whose block data is stored
/// part by part (all colour endpoints, then all colour indices; for DST5 all alpha endpoints,
/// colour endpoints, alpha indices and colour indices). Swizzle turns one layout into the other.
/// </summary>
public static class Shuffle
{
    // Magic (4 bytes) plus the header up to the pixel format's FourCC.
    const int kFourCCOffset = 4 + 72 + 4 + 4;
    const int kDataOffset = 4 + (int)Header.StructureSize;

    // DXT1 block: colour endpoints (4 bytes), colour indices (4).
    static readonly (int, int)[] kDXT1Parts = { (0, 4), (4, 4) };
    // DXT5 block: alpha endpoints (2), alpha indices (6), colour endpoints (4), colour indices (4);
    // stored as alpha endpoints, colour endpoints, alpha indices, colour indices.
    static readonly (int, int)[] kDXT5Parts = { (0, 2), (8, 4), (2, 6), (12, 4) };

    /// <summary>
    /// Without shuffle, a DST1/DST5 image comes back as the plain DXT1/DXT5 DDS; with shuffle, a
    /// DXT1/DXT5 DDS comes back in the DST layout. Anything else is returned unchanged.
    /// </summary>
    public static byte[] Swizzle(this byte[] data, bool shuffle = false)
    {
        if (data == null || data.Length < kDataOffset)
        {
            return data;
        }
        var fourcc = BitConverter.ToUInt32(data, kFourCCOffset);
        // Each part as (offset in the block, size), in the order the parts are stored.
        (int offset, int size)[] parts;
        int blockSize;
        uint target;
        if (!shuffle && fourcc == FourCC.DST1) { parts = kDXT1Parts; blockSize = 8; target = FourCC.DXT1; }
        else if (!shuffle && fourcc == FourCC.DST5) { parts = kDXT5Parts; blockSize = 16; target = FourCC.DXT5; }
        else if (shuffle && fourcc == FourCC.DXT1) { parts = kDXT1Parts; blockSize = 8; target = FourCC.DST1; }
        else if (shuffle && fourcc == FourCC.DXT5) { parts = kDXT5Parts; blockSize = 16; target = FourCC.DST5; }
        else
        {
            return data;
        }

        var count = (data.Length - kDataOffset) / blockSize;
        var result = (byte[])data.Clone();
        BitConverter.GetBytes(target).CopyTo(result, kFourCCOffset);

        var partStart = kDataOffset;
        foreach (var (offset, size) in parts)
        {
            for (var i = 0; i < count; i++)
            {
                var blockPos = kDataOffset + i * blockSize + offset;
                var shuffledPos = partStart + i * size;
                if (shuffle)
                    Buffer.BlockCopy(data, blockPos, result, shuffledPos, size);
                else
                    Buffer.BlockCopy(data, shuffledPos, result, blockPos, size);
            }
            partStart += count * size;
        }
        return result;
    }
}

// The package's shuffled texture layout (DST1/DST5): a DXT1/DXT5 DDS whose block data is stored
// part by part (all colour endpoints, then all colour indices; for DST5 all alpha endpoints, alpha
// indices, colour endpoints and colour indices). Swizzle turns one layout into the other.
using System;
using System.IO;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS;

public static class Shuffle
{
    // Magic (4 bytes) plus the header up to the pixel format's FourCC.
    const int kFourCCOffset = 4 + 76 + 4 + 4;
    const int kDataOffset = 4 + (int)Header.StructureSize;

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
        int[] parts;
        uint target;
        if (!shuffle && fourcc == FourCC.DST1) { parts = new[] { 4, 4 }; target = FourCC.DXT1; }
        else if (!shuffle && fourcc == FourCC.DST5) { parts = new[] { 2, 6, 4, 4 }; target = FourCC.DXT5; }
        else if (shuffle && fourcc == FourCC.DXT1) { parts = new[] { 4, 4 }; target = FourCC.DST1; }
        else if (shuffle && fourcc == FourCC.DXT5) { parts = new[] { 2, 6, 4, 4 }; target = FourCC.DST5; }
        else
        {
            return data;
        }

        var blockSize = 0;
        foreach (var p in parts) blockSize += p;
        var count = (data.Length - kDataOffset) / blockSize;
        var result = (byte[])data.Clone();
        BitConverter.GetBytes(target).CopyTo(result, kFourCCOffset);

        var partStart = kDataOffset;
        var partOffset = 0;
        foreach (var p in parts)
        {
            for (var i = 0; i < count; i++)
            {
                var blockPos = kDataOffset + i * blockSize + partOffset;
                var shuffledPos = partStart + i * p;
                if (shuffle)
                    Buffer.BlockCopy(data, blockPos, result, shuffledPos, p);
                else
                    Buffer.BlockCopy(data, shuffledPos, result, blockPos, p);
            }
            partStart += count * p;
            partOffset += p;
        }
        return result;
    }
}

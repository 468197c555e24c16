using System;
using System.Collections.Generic;
using System.IO;
using Gibbed.Draneto.TextureFormats.DDS;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureCompress;

/// <summary>
/// The RLE2 texture codec: a DXT5 DDS stored block by block with a command stream that marks runs
/// of fully transparent blocks (no data kept), opaque blocks (colour data only) and blocks with
/// both alpha and colour data. ConvertDDS turns a DXT5 DDS into RLE2 and an RLE2 back into a DXT5
/// DDS. RLES (RLEUtilities.RLES.cs) is the same with a mask beside the image.
///
/// Layout (little endian): FourCC DXT5, version RLE2 or RLES, width, height, mip count (ushort
/// each) and a reserved ushort; per mip five offsets from the start of the data: commands, colour
/// endpoints, colour indices, alpha endpoints, alpha indices; for RLES then the mask's offset. Each
/// command is a ushort: the low two bits are the operation (0 transparent, 1 alpha and colour, 2
/// opaque), the rest the number of blocks. The mask is a count, then per 4x4 block of the top level
/// that is not fully opaque its index (blocks row by row) and its sixteen values.
/// </summary>
public static partial class RLEUtilities
{
    const uint kDDSMagic = 0x20534444u;
    const int kHeaderSize = 16;
    const int kMipEntrySize = 5 * 4;
    const int kMaxRun = ushort.MaxValue >> 2;

    const int kTransparent = 0;
    const int kTranslucent = 1;
    const int kOpaque = 2;

    // DXT5 block: alpha endpoints (2), alpha indices (6), colour endpoints (4), colour indices (4).
    // The parts in the order of the mip table after the commands: (offset in the block, size).
    static readonly (int offset, int size)[] kParts = { (8, 4), (12, 4), (0, 2), (2, 6) };

    /// <summary>
    /// A DXT5 DDS comes back as RLE2, an RLE2 as a DXT5 DDS; an L8 DDS as RLE, an RLE as an L8 DDS
    /// (RLEUtilities.L8.cs).
    /// </summary>
    public static byte[] ConvertDDS(byte[] data)
    {
        if (data.Length >= 8 && BitConverter.ToUInt32(data, 0) == FourCC.DXT5 && BitConverter.ToUInt32(data, 4) == FourCC.RLE2)
        {
            return Export(data, out _);
        }
        if (data.Length >= 8 && BitConverter.ToUInt32(data, 0) == FourCC.L8 && BitConverter.ToUInt32(data, 4) == FourCC.RLE)
        {
            return ExportL8(data);
        }
        if (IsL8(data))
        {
            return ImportL8(data);
        }
        return Import(data, FourCC.RLE2, null);
    }

    static int BlockCount(int width, int height, int mip)
    {
        return Math.Max(1, ((width >> mip) + 3) / 4) * Math.Max(1, ((height >> mip) + 3) / 4);
    }

    static int BlockKind(byte[] block, int pos)
    {
        // The sixteen alpha values the block decodes to: all 0 is transparent, all 255 opaque.
        int a0 = block[pos], a1 = block[pos + 1];
        ulong bits = 0;
        for (var i = 0; i < 6; i++)
        {
            bits |= (ulong)block[pos + 2 + i] << (8 * i);
        }
        bool all0 = true, all255 = true;
        for (var i = 0; i < 16; i++)
        {
            var index = (int)(bits >> (3 * i)) & 7;
            int alpha;
            if (index == 0) alpha = a0;
            else if (index == 1) alpha = a1;
            else if (a0 > a1) alpha = ((8 - index) * a0 + (index - 1) * a1) / 7;
            else if (index == 6) alpha = 0;
            else if (index == 7) alpha = 255;
            else alpha = ((6 - index) * a0 + (index - 1) * a1) / 5;
            all0 &= alpha == 0;
            all255 &= alpha == 255;
        }
        return all0 ? kTransparent : all255 ? kOpaque : kTranslucent;
    }

    static byte[] Import(byte[] dds, uint version, Dictionary<uint, byte[]> mask)
    {
        using var input = new MemoryStream(dds);
        if (input.Length < 4 || input.ReadValueU32() != kDDSMagic)
        {
            throw new RLEImageException(RLEErrorCode.NotDDS, null);
        }
        var header = new Header();
        header.Deserialize(input, Endian.Little);
        if (header.PixelFormat.FourCC != FourCC.DXT5)
        {
            throw new RLEImageException(RLEErrorCode.NotDXT5, header);
        }
        if (header.MipMapCount == 0)
        {
            throw new RLEImageException(RLEErrorCode.NoMipMaps, header);
        }
        if (header.Width <= 0 || header.Height <= 0 || header.Width > ushort.MaxValue || header.Height > ushort.MaxValue || header.MipMapCount > ushort.MaxValue)
        {
            throw new RLEImageException(RLEErrorCode.InvalidSize, header);
        }

        var mips = (int)header.MipMapCount;
        var commands = new List<ushort>[mips];
        var parts = new MemoryStream[kParts.Length];
        for (var p = 0; p < parts.Length; p++)
        {
            parts[p] = new MemoryStream();
        }
        // Per mip, where each part of it starts within that part's stream.
        var partStarts = new long[mips, kParts.Length];

        for (var mip = 0; mip < mips; mip++)
        {
            var cmds = commands[mip] = new List<ushort>();
            for (var p = 0; p < parts.Length; p++)
            {
                partStarts[mip, p] = parts[p].Length;
            }
            var blocks = input.ReadBytes(BlockCount(header.Width, header.Height, mip) * 16);
            int runKind = -1, runLength = 0;
            for (var pos = 0; pos < blocks.Length; pos += 16)
            {
                var kind = BlockKind(blocks, pos);
                if (kind != runKind || runLength == kMaxRun)
                {
                    if (runLength > 0)
                    {
                        cmds.Add((ushort)(runLength << 2 | runKind));
                    }
                    runKind = kind;
                    runLength = 0;
                }
                runLength++;
                if (kind == kTransparent)
                {
                    continue;
                }
                // An opaque block keeps its colour parts only.
                var count = kind == kOpaque ? 2 : kParts.Length;
                for (var p = 0; p < count; p++)
                {
                    parts[p].Write(blocks, pos + kParts[p].offset, kParts[p].size);
                }
            }
            cmds.Add((ushort)(runLength << 2 | runKind));
        }

        using var output = new MemoryStream();
        using var writer = new BinaryWriter(output);
        writer.Write(FourCC.DXT5);
        writer.Write(version);
        writer.Write((ushort)header.Width);
        writer.Write((ushort)header.Height);
        writer.Write((ushort)mips);
        writer.Write((ushort)0);

        long commandStart = kHeaderSize + mips * kMipEntrySize + (version == FourCC.RLES ? 4 : 0);
        var commandTotal = 0;
        foreach (var cmds in commands)
        {
            commandTotal += cmds.Count * 2;
        }
        var partBase = new long[parts.Length];
        partBase[0] = commandStart + commandTotal;
        for (var p = 1; p < parts.Length; p++)
        {
            partBase[p] = partBase[p - 1] + parts[p - 1].Length;
        }

        var commandOffset = commandStart;
        for (var mip = 0; mip < mips; mip++)
        {
            writer.Write((uint)commandOffset);
            for (var p = 0; p < parts.Length; p++)
            {
                writer.Write((uint)(partBase[p] + partStarts[mip, p]));
            }
            commandOffset += commands[mip].Count * 2;
        }
        if (version == FourCC.RLES)
        {
            writer.Write((uint)(partBase[parts.Length - 1] + parts[parts.Length - 1].Length));
        }
        foreach (var cmds in commands)
        {
            foreach (var cmd in cmds)
            {
                writer.Write(cmd);
            }
        }
        foreach (var part in parts)
        {
            part.Position = 0;
            part.CopyTo(output);
        }
        if (version == FourCC.RLES)
        {
            writer.Write(mask?.Count ?? 0);
            foreach (var block in mask ?? new Dictionary<uint, byte[]>())
            {
                writer.Write(block.Key);
                writer.Write(block.Value, 0, 16);
            }
        }
        writer.Flush();
        return output.ToArray();
    }

    /// <summary>
    /// The DXT5 DDS of an RLE2 or RLES; for RLES also its mask, one byte a pixel of the top level
    /// (255 where no block is stored), else null.
    /// </summary>
    static byte[] Export(byte[] rle, out byte[] mask)
    {
        using var reader = new BinaryReader(new MemoryStream(rle));
        reader.BaseStream.Position = 4;
        var version = reader.ReadUInt32();
        int width = reader.ReadUInt16();
        int height = reader.ReadUInt16();
        int mips = reader.ReadUInt16();
        reader.ReadUInt16();

        var table = new uint[mips, 1 + kParts.Length];
        for (var mip = 0; mip < mips; mip++)
        {
            for (var i = 0; i < 1 + kParts.Length; i++)
            {
                table[mip, i] = reader.ReadUInt32();
            }
        }

        mask = null;
        if (version == FourCC.RLES)
        {
            reader.BaseStream.Position = reader.ReadUInt32();
            mask = new byte[width * height];
            Array.Fill(mask, (byte)255);
            var columns = Math.Max(1, (width + 3) / 4);
            for (int i = 0, count = reader.ReadInt32(); i < count; i++)
            {
                var index = reader.ReadUInt32();
                var values = reader.ReadBytes(16);
                for (var p = 0; p < 16; p++)
                {
                    int x = (int)(index % columns) * 4 + p % 4, y = (int)(index / columns) * 4 + p / 4;
                    if (x < width && y < height)
                        mask[y * width + x] = values[p];
                }
            }
        }

        var header = new Header
        {
            Size = Header.StructureSize,
            Flags = HeaderFlags.Texture | HeaderFlags.Mipmap | HeaderFlags.LinearSize,
            Width = width,
            Height = height,
            PitchOrLinearSize = (uint)(BlockCount(width, height, 0) * 16),
            MipMapCount = (uint)mips,
            PixelFormat =
            {
                Size = PixelFormat.StructureSize,
                Flags = PixelFormatFlags.FourCC,
                FourCC = FourCC.DXT5,
            },
            SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap,
        };

        using var output = new MemoryStream();
        output.WriteValueU32(kDDSMagic);
        header.Serialize(output, Endian.Little);

        var block = new byte[16];
        var transparent = new byte[16];
        var positions = new long[kParts.Length];
        for (var mip = 0; mip < mips; mip++)
        {
            for (var p = 0; p < kParts.Length; p++)
            {
                positions[p] = table[mip, 1 + p];
            }
            var blocks = BlockCount(width, height, mip);
            var command = (long)table[mip, 0];
            while (blocks > 0)
            {
                reader.BaseStream.Position = command;
                var cmd = reader.ReadUInt16();
                command += 2;
                var kind = cmd & 3;
                var count = cmd >> 2;
                if (kind > kOpaque || count == 0 || count > blocks)
                {
                    throw new InvalidDataException($"bad RLE2 command {cmd:X4} in mip {mip}");
                }
                blocks -= count;
                for (var i = 0; i < count; i++)
                {
                    if (kind == kTransparent)
                    {
                        output.Write(transparent, 0, 16);
                        continue;
                    }
                    // An opaque block's alpha decodes to 255 everywhere.
                    Array.Clear(block, 0, 16);
                    block[0] = block[1] = 0xFF;
                    var partCount = kind == kOpaque ? 2 : kParts.Length;
                    for (var p = 0; p < partCount; p++)
                    {
                        reader.BaseStream.Position = positions[p];
                        reader.Read(block, kParts[p].offset, kParts[p].size);
                        positions[p] += kParts[p].size;
                    }
                    output.Write(block, 0, 16);
                }
            }
        }
        return output.ToArray();
    }
}

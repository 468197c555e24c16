/*
 * Converts between an uncompressed 8-bit luminance DDS and the RLE form described above. IsL8
 * decides whether a DDS can take the L8 path, ImportL8 builds the run commands and block data mip
 * by mip and then writes the header, offset table, all command lists and all block data in that
 * order, and ExportL8 reads that offset table back and decodes each mip into a new DDS. A block
 * that is not uniformly 0 or 255 always stores its sixteen bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gibbed.Draneto.TextureFormats.DDS;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureCompress;

/// <summary>
/// RLE, the run-length form of a one-byte-a-pixel (L8, luminance) texture such as a mask: the
/// pixels go in 4x4 blocks (blocks row by row, a block's pixels row by row), and runs of blocks
/// that are all 0 or all 255 keep no data.
///
/// Layout (little endian): FourCC L8, version "RLE ", width, height, mip count (ushort each) and a
/// reserved ushort; per mip two offsets from the start of the data: commands, block data. Commands
/// are ushorts as in RLE2: the low two bits are the operation (0 all 0, 1 sixteen bytes follow, 2
/// all 255), the rest the number of blocks.
/// </summary>
public static partial class RLEUtilities
{
    static bool IsL8(byte[] dds)
    {
        // Offsets below are into the DDS after its 4-byte magic, so the file must hold the magic
        // and a whole header before the pixel-format fields are read.
        if (dds.Length < 4 + Header.StructureSize || BitConverter.ToUInt32(dds, 0) != kDDSMagic)
            return false;
        var flags = (PixelFormatFlags)BitConverter.ToUInt32(dds, 80);
        // Offset 84 is the pixel format's FourCC and 88 its bit count, so either an L8 FourCC or
        // the luminance flag with 8 bits per pixel qualifies.
        return BitConverter.ToUInt32(dds, 84) == FourCC.L8 || ((flags & PixelFormatFlags.Luminance) != 0 && BitConverter.ToUInt32(dds, 88) == 8);
    }

    static byte[] ImportL8(byte[] dds)
    {
        // The stream starts past the magic, so after the header it sits on mip 0's pixels.
        using var input = new MemoryStream(dds, 4, dds.Length - 4);
        var header = new Header();
        header.Deserialize(input, Endian.Little);
        // A MipMapCount of 0 is treated as a single mip.
        var mips = (int)Math.Max(1, header.MipMapCount);
        // Width, height and mip count are later written as ushorts, so larger values would be
        // truncated.
        if (header.Width <= 0 || header.Height <= 0 || header.Width > ushort.MaxValue || header.Height > ushort.MaxValue || mips > ushort.MaxValue)
        {
            throw new RLEImageException(RLEErrorCode.InvalidSize, header);
        }

        var commands = new List<ushort>[mips];
        var data = new MemoryStream[mips];
        for (var mip = 0; mip < mips; mip++)
        {
            // Each mip halves the previous size but never drops below 1, for example 10x6 gives
            // 5x3, then 2x1, then 1x1.
            int width = Math.Max(1, header.Width >> mip), height = Math.Max(1, header.Height >> mip);
            var pixels = input.ReadBytes(width * height);
            var cmds = commands[mip] = new List<ushort>();
            var blockData = data[mip] = new MemoryStream();
            // A runKind of -1 matches no kind, so the first block always starts a run without
            // emitting a command.
            int runKind = -1, runLength = 0;
            var block = new byte[16];
            for (var by = 0; by < height; by += 4)
            {
                for (var bx = 0; bx < width; bx += 4)
                {
                    bool all0 = true, all255 = true;
                    for (var i = 0; i < 16; i++)
                    {
                        int x = bx + i % 4, y = by + i / 4;
                        // Pixels past the edge count as 0, so a partial block of all-255 pixels is
                        // not uniform and is stored as data.
                        block[i] = x < width && y < height ? pixels[y * width + x] : (byte)0;
                        all0 &= block[i] == 0;
                        all255 &= block[i] == 255;
                    }
                    var kind = all0 ? kTransparent : all255 ? kOpaque : kTranslucent;
                    // A run also ends at kMaxRun so its length fits in the bits above the two
                    // operation bits.
                    if (kind != runKind || runLength == kMaxRun)
                    {
                        // Nothing is emitted for the empty run that exists before the first block.
                        if (runLength > 0)
                            cmds.Add((ushort)(runLength << 2 | runKind));
                        runKind = kind;
                        runLength = 0;
                    }
                    runLength++;
                    if (kind == kTranslucent)
                        blockData.Write(block, 0, 16);
                }
            }
            // The last open run is flushed here; every mip has at least one block, so it is never
            // empty.
            cmds.Add((ushort)(runLength << 2 | runKind));
        }

        using var output = new MemoryStream();
        using var writer = new BinaryWriter(output);
        writer.Write(FourCC.L8);
        writer.Write(FourCC.RLE);
        writer.Write((ushort)header.Width);
        writer.Write((ushort)header.Height);
        writer.Write((ushort)mips);
        writer.Write((ushort)0);
        // Command lists start right after the header and the table of two uints per mip.
        long offset = kHeaderSize + mips * 8;
        // Block data follows all command lists, so its start is the command start plus 2 bytes per
        // command of every mip.
        var dataOffset = offset;
        foreach (var cmds in commands)
            dataOffset += cmds.Count * 2;
        // For example, 3 commands in mip 0 and 1 in mip 1 place mip 1's commands 6 bytes after mip
        // 0's and the data 8 bytes after mip 0's commands.
        for (var mip = 0; mip < mips; mip++)
        {
            writer.Write((uint)offset);
            writer.Write((uint)dataOffset);
            offset += commands[mip].Count * 2;
            dataOffset += data[mip].Length;
        }
        foreach (var cmds in commands)
            foreach (var cmd in cmds)
                writer.Write(cmd);
        foreach (var blockData in data)
            writer.Write(blockData.ToArray());
        writer.Flush();
        return output.ToArray();
    }

    static byte[] ExportL8(byte[] rle)
    {
        using var reader = new BinaryReader(new MemoryStream(rle));
        // Skips the two FourCCs written by ImportL8.
        reader.BaseStream.Position = 8;
        int width = reader.ReadUInt16();
        int height = reader.ReadUInt16();
        int mips = reader.ReadUInt16();
        reader.ReadUInt16();
        var table = new uint[mips, 2];
        for (var mip = 0; mip < mips; mip++)
        {
            table[mip, 0] = reader.ReadUInt32();
            table[mip, 1] = reader.ReadUInt32();
        }

        // The rebuilt header always describes an uncompressed 8-bit luminance surface whose pitch
        // is one byte per pixel.
        var header = new Header
        {
            Size = Header.StructureSize,
            Flags = HeaderFlags.Texture | HeaderFlags.Mipmap | HeaderFlags.Pitch,
            Width = width,
            Height = height,
            PitchOrLinearSize = (uint)width,
            MipMapCount = (uint)mips,
            PixelFormat = { Size = PixelFormat.StructureSize, Flags = PixelFormatFlags.Luminance, RGBBitCount = 8, RedBitMask = 0xFF },
            SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap,
        };
        using var output = new MemoryStream();
        output.WriteValueU32(kDDSMagic);
        header.Serialize(output, Endian.Little);

        for (var mip = 0; mip < mips; mip++)
        {
            int w = Math.Max(1, width >> mip), h = Math.Max(1, height >> mip);
            var pixels = new byte[w * h];
            // Two cursors share one reader, one over this mip's commands and one over its block
            // data, so each read seeks first.
            long command = table[mip, 0], position = table[mip, 1];
            int cmdLeft = 0, kind = 0;
            var block = new byte[16];
            for (var by = 0; by < h; by += 4)
            {
                for (var bx = 0; bx < w; bx += 4)
                {
                    // A new command is read only when the current run is used up; runs never span
                    // mips because each mip starts with its own table entry.
                    if (cmdLeft == 0)
                    {
                        reader.BaseStream.Position = command;
                        var cmd = reader.ReadUInt16();
                        command += 2;
                        kind = cmd & 3;
                        cmdLeft = cmd >> 2;
                        // Operation 3 or a zero-length run could not come from ImportL8 and would
                        // otherwise loop or misdecode.
                        if (kind > kOpaque || cmdLeft == 0)
                            throw new InvalidDataException($"bad RLE command {cmd:X4} in mip {mip}");
                    }
                    cmdLeft--;
                    // Operation 0 fills with 0 and operation 2 with 255; only operation 1 consumes
                    // block data.
                    if (kind == kTranslucent)
                    {
                        reader.BaseStream.Position = position;
                        reader.Read(block, 0, 16);
                        position += 16;
                    }
                    else
                    {
                        Array.Fill(block, kind == kOpaque ? (byte)255 : (byte)0);
                    }
                    // Block pixels past the image edge are the padding added on import and are
                    // dropped.
                    for (var i = 0; i < 16; i++)
                    {
                        int x = bx + i % 4, y = by + i / 4;
                        if (x < w && y < h)
                            pixels[y * w + x] = block[i];
                    }
                }
            }
            output.Write(pixels, 0, pixels.Length);
        }
        return output.ToArray();
    }
}

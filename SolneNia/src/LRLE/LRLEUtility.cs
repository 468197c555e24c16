using System;
using System.Collections.Generic;
using System.IO;

namespace LRLE;

/// <summary>
/// The LRLE texture codec: 32-bit pixels (four bytes each, as an uncompressed DDS holds them) kept
/// as indices into one colour palette shared by all mips, run-length coded.
///
/// Layout (little endian): magic "LRLE", version "V002", width and height (ushort each), mip count,
/// one offset per mip from the start of the data, the palette (count, then the colours), then each
/// mip's commands. Pixels go in 4x4 blocks, the blocks row by row and the pixels of a block row by
/// row. A command is a 7-bit varint: the low two bits are the operation, the rest a pixel count;
/// operation 0 is followed by that many palette indices, operation 1 by one index repeated that
/// many times. Indices are varints too.
/// </summary>
public static class LRLEUtility
{
    internal const uint kMagic = 'L' | 'R' << 8 | 'L' << 16 | 'E' << 24;
    internal const uint kVersion = 'V' | '0' << 8 | '0' << 16 | '2' << 24;
    internal const int kLiteral = 0;
    internal const int kRepeat = 1;

    public static LRLEWriter GetWriter()
    {
        return new LRLEWriter();
    }

    public static LRLEReader GetReader(Stream input)
    {
        return new LRLEReader(input);
    }

    /// <summary>
    /// The pixel positions (index of the pixel in a row-by-row image) in block order.
    /// </summary>
    internal static IEnumerable<int> BlockOrder(int width, int height)
    {
        for (var by = 0; by < height; by += 4)
            for (var bx = 0; bx < width; bx += 4)
                for (var y = by; y < Math.Min(by + 4, height); y++)
                    for (var x = bx; x < Math.Min(bx + 4, width); x++)
                        yield return y * width + x;
    }

    internal static void WriteVarint(Stream output, uint value)
    {
        while (value >= 0x80)
        {
            output.WriteByte((byte)(value | 0x80));
            value >>= 7;
        }
        output.WriteByte((byte)value);
    }

    internal static uint ReadVarint(Stream input)
    {
        uint value = 0;
        for (var shift = 0; ; shift += 7)
        {
            var b = input.ReadByte();
            if (b < 0 || shift > 28)
            {
                throw new InvalidDataException("bad LRLE varint");
            }
            value |= (uint)(b & 0x7F) << shift;
            if ((b & 0x80) == 0)
            {
                return value;
            }
        }
    }
}

public class LRLEMip
{
    internal LRLEMip(int width, int height, long offset, uint[] palette)
    {
        Width = width;
        Height = height;
        Offset = offset;
        Palette = palette;
    }

    public int Width { get; }
    public int Height { get; }
    internal long Offset { get; }
    internal uint[] Palette { get; }

    /// <summary>
    /// Decodes this mip from the stream its reader was made on: width * height * 4 bytes, row by row.
    /// </summary>
    public byte[] GetPixels(Stream input)
    {
        var pixels = new byte[Width * Height * 4];
        input.Position = Offset;
        using var order = LRLEUtility.BlockOrder(Width, Height).GetEnumerator();
        var left = Width * Height;
        while (left > 0)
        {
            var cmd = LRLEUtility.ReadVarint(input);
            var count = (int)(cmd >> 2);
            if (count == 0 || count > left)
            {
                throw new InvalidDataException($"bad LRLE command {cmd:X}");
            }
            var op = (int)(cmd & 3);
            var repeated = op == LRLEUtility.kRepeat ? Colour(input) : 0;
            for (var i = 0; i < count; i++)
            {
                var colour = op == LRLEUtility.kRepeat ? repeated : Colour(input);
                order.MoveNext();
                BitConverter.GetBytes(colour).CopyTo(pixels, order.Current * 4);
            }
            left -= count;
        }
        return pixels;
    }

    uint Colour(Stream input)
    {
        var index = LRLEUtility.ReadVarint(input);
        if (index >= Palette.Length)
        {
            throw new InvalidDataException($"LRLE palette index {index} out of range");
        }
        return Palette[index];
    }
}

public class LRLEReader
{
    internal LRLEReader(Stream input)
    {
        var start = input.Position;
        var reader = new BinaryReader(input);
        if (reader.ReadUInt32() != LRLEUtility.kMagic)
        {
            throw new InvalidDataException("not an LRLE image");
        }
        var version = reader.ReadUInt32();
        if (version != LRLEUtility.kVersion)
        {
            throw new NotSupportedException($"LRLE version {version:X8}");
        }
        Width = reader.ReadUInt16();
        Height = reader.ReadUInt16();
        var count = reader.ReadInt32();
        var offsets = new uint[count];
        for (var i = 0; i < count; i++)
        {
            offsets[i] = reader.ReadUInt32();
        }
        var palette = new uint[reader.ReadInt32()];
        for (var i = 0; i < palette.Length; i++)
        {
            palette[i] = reader.ReadUInt32();
        }
        var mips = new List<LRLEMip>();
        for (var i = 0; i < count; i++)
        {
            mips.Add(new LRLEMip(Math.Max(1, Width >> i), Math.Max(1, Height >> i), start + offsets[i], palette));
        }
        MipMaps = mips;
    }

    public int Width { get; }
    public int Height { get; }
    public int MipCount => MipMaps.Count;
    public IReadOnlyList<LRLEMip> MipMaps { get; }
}

public class LRLEWriter
{
    readonly List<(int width, int height, byte[] pixels)> mips = new();

    /// <summary>
    /// Adds the next mip: width * height * 4 bytes, row by row. Mips go in order, largest first.
    /// </summary>
    public void AddMip(int width, int height, byte[] pixels)
    {
        if (pixels.Length < width * height * 4)
        {
            throw new ArgumentException("fewer pixels than the mip's size", nameof(pixels));
        }
        mips.Add((width, height, pixels));
    }

    public void Write(Stream output)
    {
        if (mips.Count == 0)
        {
            throw new InvalidOperationException("an LRLE image needs at least one mip");
        }
        var palette = new List<uint>();
        var lookup = new Dictionary<uint, uint>();
        var bodies = new List<byte[]>();
        foreach (var (width, height, pixels) in mips)
        {
            var indices = new List<uint>();
            foreach (var p in LRLEUtility.BlockOrder(width, height))
            {
                var colour = BitConverter.ToUInt32(pixels, p * 4);
                if (!lookup.TryGetValue(colour, out var index))
                {
                    lookup[colour] = index = (uint)palette.Count;
                    palette.Add(colour);
                }
                indices.Add(index);
            }
            bodies.Add(Encode(indices));
        }

        var writer = new BinaryWriter(output);
        writer.Write(LRLEUtility.kMagic);
        writer.Write(LRLEUtility.kVersion);
        writer.Write((ushort)mips[0].width);
        writer.Write((ushort)mips[0].height);
        writer.Write(mips.Count);
        long offset = 4 + 4 + 2 + 2 + 4 + mips.Count * 4 + 4 + palette.Count * 4;
        foreach (var body in bodies)
        {
            writer.Write((uint)offset);
            offset += body.Length;
        }
        writer.Write(palette.Count);
        foreach (var colour in palette)
        {
            writer.Write(colour);
        }
        foreach (var body in bodies)
        {
            writer.Write(body);
        }
        writer.Flush();
    }

    static byte[] Encode(List<uint> indices)
    {
        using var body = new MemoryStream();
        var literal = new List<uint>();
        void FlushLiteral()
        {
            if (literal.Count == 0)
                return;
            LRLEUtility.WriteVarint(body, (uint)literal.Count << 2 | LRLEUtility.kLiteral);
            foreach (var index in literal)
                LRLEUtility.WriteVarint(body, index);
            literal.Clear();
        }
        for (var i = 0; i < indices.Count;)
        {
            var run = 1;
            while (i + run < indices.Count && indices[i + run] == indices[i])
                run++;
            // Runs of three or more are repeated; shorter ones join the literal run.
            if (run >= 3)
            {
                FlushLiteral();
                LRLEUtility.WriteVarint(body, (uint)run << 2 | LRLEUtility.kRepeat);
                LRLEUtility.WriteVarint(body, indices[i]);
            }
            else
            {
                for (var k = 0; k < run; k++)
                    literal.Add(indices[i]);
            }
            i += run;
        }
        FlushLiteral();
        return body.ToArray();
    }
}

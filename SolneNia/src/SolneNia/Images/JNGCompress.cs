/*
 * Reads and writes JNG images in place of the texture compressor's DDS members, so LoadDDS,
 * DDS2BMP and BMP2DDS deal in JNG bytes. Decoding walks the chunks after the signature and gathers
 * the header and the colour and alpha streams. It then draws the JPEG colour onto a 32-bit bitmap
 * and writes alpha bytes into it, either inflated and unfiltered from PNG-style rows or read from
 * a grey JPEG. Encoding goes the other way: header, JPEG colour, optional 8-bit deflated alpha
 * rows, then an empty end chunk, each framed by a big-endian length and a CRC.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace SolneNia.Images;

/// <summary>
/// The JNG texture codec (JPEG Network Graphics: the colour as a JPEG stream, the alpha beside it
/// as PNG-style deflated rows or as a grey JPEG), as the program's catalog thumbnails hold it. It
/// takes the texture compressor's place for these images: the "DDS" members read and write JNG.
/// </summary>
public class JNGCompress : TextureCompressBase
{
    /// <summary>
    /// The eight bytes a JNG file starts with; DDS2BMP rejects any stream that does not begin with
    /// them, and BMP2DDS writes them first.
    /// </summary>
    static readonly byte[] kSignature = { 0x8B, (byte)'J', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };
    /// <summary>
    /// Colour-type values written to header byte 8: kColour when there is colour only, kColourAlpha
    /// when an alpha stream follows.
    /// </summary>
    const byte kColour = 10;
    const byte kColourAlpha = 14;
    const byte kJPEG = 8;
    const byte kDeflate = 0;

    public override Bitmap LoadBitmap(string filename)
    {
        // Only a .jng extension, in any case, goes through the JNG decoder. Other files load
        // through GDI+ and are copied into a new Bitmap, so the file stream can close without the
        // image still depending on it.
        if (Path.GetExtension(filename).Equals(".jng", StringComparison.OrdinalIgnoreCase))
            return DDS2BMP(filename);
        using var fs = File.OpenRead(filename);
        using var image = Image.FromStream(fs);
        return new Bitmap(image);
    }

    /// <summary>
    /// Returns the file's bytes as they are; nothing is decoded here.
    /// </summary>
    public override byte[] LoadDDS(string filename) => File.ReadAllBytes(filename);

    public override Bitmap DDS2BMP(byte[] buffer, bool fast = false) => DDS2BMP(new MemoryStream(buffer), fast);

    public override void SaveDDS2Bitmap(byte[] dds, string filename)
    {
        using var bmp = DDS2BMP(dds);
        bmp.Save(filename);
    }

    public override Bitmap DDS2BMP(string filename, bool fast = false)
    {
        using var fs = File.OpenRead(filename);
        return DDS2BMP(fs, fast);
    }

    /// <summary>
    /// Decodes a JNG image to a 32-bit bitmap with its alpha.
    /// </summary>
    public override Bitmap DDS2BMP(Stream stream, bool fast = false)
    {
        var reader = new BinaryReader(stream);
        if (!reader.ReadBytes(8).SequenceEqual(kSignature))
            throw new InvalidDataException("not a JNG image");

        byte[] jhdr = null;
        var colour = new MemoryStream();
        var alphaDeflated = new MemoryStream();
        var alphaJPEG = new MemoryStream();
        while (true)
        {
            // Each chunk is a big-endian data length, a four-letter ASCII type, the data and a
            // four-byte CRC. Chunks of other types are read past and dropped. JDAT, IDAT and JDAA
            // data are appended, so a stream split over several chunks is rejoined.
            var length = ReadBigEndian(reader);
            var type = Encoding.ASCII.GetString(reader.ReadBytes(4));
            var data = reader.ReadBytes((int)length);
            reader.ReadBytes(4); // CRC
            if (type == "JHDR") jhdr = data;
            else if (type == "JDAT") colour.Write(data, 0, data.Length);
            else if (type == "IDAT") alphaDeflated.Write(data, 0, data.Length);
            else if (type == "JDAA") alphaJPEG.Write(data, 0, data.Length);
            else if (type == "IEND") break;
        }
        if (jhdr == null)
            throw new InvalidDataException("JNG image without header");

        // Header layout: width at byte 0 and height at byte 4 (both big-endian), colour type at 8,
        // alpha sample depth at 12, alpha compression at 13.
        var width = (int)BigEndian(jhdr, 0);
        var height = (int)BigEndian(jhdr, 4);
        var colourType = jhdr[8];
        var alphaDepth = jhdr[12];
        var alphaCompression = jhdr[13];

        colour.Position = 0;
        Bitmap bitmap;
        // The JPEG is drawn at the header's size onto a new 32-bit bitmap, so the result always
        // has an alpha channel and the decoded JPEG can be disposed right after.
        using (var jpeg = Image.FromStream(colour))
        {
            bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using var g = Graphics.FromImage(bitmap);
            g.DrawImage(jpeg, new Rectangle(0, 0, width, height));
        }
        if (colourType != 12 && colourType != kColourAlpha)
            return bitmap;

        byte[] alpha;
        if (alphaCompression == kJPEG)
        {
            alphaJPEG.Position = 0;
            // A JPEG alpha is read as a grey picture, and each pixel's red component is taken as
            // its alpha level.
            using var mask = new Bitmap(Image.FromStream(alphaJPEG));
            alpha = new byte[width * height];
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    alpha[y * width + x] = mask.GetPixel(x, y).R;
        }
        else
        {
            alphaDeflated.Position = 0;
            alpha = ReadAlphaRows(alphaDeflated, width, height, alphaDepth);
        }
        SetAlpha(bitmap, alpha);
        return bitmap;
    }

    /// <summary>
    /// Encodes the bitmap as JNG: the colour as JPEG, and the alpha (where the image has any or the
    /// caller asks for it) as 8-bit deflated rows.
    /// </summary>
    public override byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha = false)
    {
        var argb = bmp32(bmp);
        // Alpha is written when the caller asks for it or when IsAlphaBitmap finds it in the
        // 32-bit copy. Otherwise the header's alpha depth is 0 and no IDAT chunk follows.
        var withAlpha = requiresAlpha || IsAlphaBitmap(argb);
        using var output = new MemoryStream();
        output.Write(kSignature, 0, kSignature.Length);

        var jhdr = new byte[16];
        WriteBigEndian(jhdr, 0, (uint)bmp.Width);
        WriteBigEndian(jhdr, 4, (uint)bmp.Height);
        jhdr[8] = withAlpha ? kColourAlpha : kColour;
        jhdr[9] = 8;
        jhdr[10] = kJPEG;
        jhdr[12] = (byte)(withAlpha ? 8 : 0);
        jhdr[13] = kDeflate;
        WriteChunk(output, "JHDR", jhdr);

        using (var jpeg = new MemoryStream())
        {
            bmp.Save(jpeg, ImageFormat.Jpeg);
            WriteChunk(output, "JDAT", jpeg.ToArray());
        }

        if (withAlpha)
        {
            var pixels = GetPixels(argb);
            using var deflated = new MemoryStream();
            // leaveOpen is true so that disposing z, which finishes the deflate stream, leaves
            // deflated readable for ToArray. Reading it before z closes would give unfinished
            // data.
            using (var z = new ZLibStream(deflated, CompressionLevel.Optimal, true))
            {
                // Each row is a filter byte followed by one alpha byte per pixel, taken from
                // offset 3 of its BGRA quad. ReadAlphaRows reads this back with depth 8 and filter
                // 0.
                for (var y = 0; y < bmp.Height; y++)
                {
                    z.WriteByte(0); // filter: none
                    for (var x = 0; x < bmp.Width; x++)
                        z.WriteByte(pixels[(y * bmp.Width + x) * 4 + 3]);
                }
            }
            WriteChunk(output, "IDAT", deflated.ToArray());
        }
        WriteChunk(output, "IEND", new byte[0]);
        return output.ToArray();
    }

    public override void BMP2DDS(Bitmap bmp, string file)
    {
        File.WriteAllBytes(file, BMP2DDS(bmp, false));
    }

    static Bitmap bmp32(Bitmap bmp)
    {
        // Returns the same bitmap when it is already 32-bit ARGB, else a converted clone, so the
        // result may be the caller's own object.
        if (bmp.PixelFormat == PixelFormat.Format32bppArgb)
            return bmp;
        return bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format32bppArgb);
    }

    static byte[] GetPixels(Bitmap bmp)
    {
        var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        var pixels = new byte[bmp.Width * bmp.Height * 4];
        // Rows are copied one at a time because Stride can be larger than Width * 4. The result is
        // packed BGRA, with alpha at offset 3 of each pixel.
        for (var y = 0; y < bmp.Height; y++)
            Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bmp.Width * 4, bmp.Width * 4);
        bmp.UnlockBits(data);
        return pixels;
    }

    static void SetAlpha(Bitmap bmp, byte[] alpha)
    {
        var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        var row = new byte[bmp.Width * 4];
        for (var y = 0; y < bmp.Height; y++)
        {
            // Each row is copied out, its alpha bytes replaced, and copied back, so blue, green
            // and red stay as the JPEG drew them.
            Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
            for (var x = 0; x < bmp.Width; x++)
                row[x * 4 + 3] = alpha[y * bmp.Width + x];
            Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
        }
        bmp.UnlockBits(data);
    }

    /// <summary>
    /// Inflates PNG-filtered grey rows of the given bit depth to one byte (0 to 255) a pixel.
    /// </summary>
    static byte[] ReadAlphaRows(Stream deflated, int width, int height, int depth)
    {
        using var z = new ZLibStream(deflated, CompressionMode.Decompress);
        // Bytes per row and the filter distance: width 10 at depth 4 gives (40 + 7) / 8 = 5 row
        // bytes and bpp 1; at depth 16 it gives 20 row bytes and bpp 2.
        var rowBytes = (width * depth + 7) / 8;
        var bpp = Math.Max(1, depth / 8);
        var previous = new byte[rowBytes];
        var row = new byte[rowBytes];
        var alpha = new byte[width * height];
        for (var y = 0; y < height; y++)
        {
            var filter = z.ReadByte();
            z.ReadExactly(row, 0, rowBytes);
            for (var i = 0; i < rowBytes; i++)
            {
                // a is the already decoded byte bpp to the left, b the byte above from the
                // previous row, and c the one above-left. Each is 0 past the left edge, and
                // previous starts as zeros for the first row. The addition wraps modulo 256, and
                // an unknown filter adds 0.
                int a = i >= bpp ? row[i - bpp] : 0, b = previous[i], c = i >= bpp ? previous[i - bpp] : 0;
                row[i] += filter switch
                {
                    1 => (byte)a,
                    2 => (byte)b,
                    3 => (byte)((a + b) / 2),
                    4 => (byte)Paeth(a, b, c),
                    _ => 0,
                };
            }
            for (var x = 0; x < width; x++)
            {
                // Depth 16 keeps the high byte of each big-endian sample. Smaller depths take the
                // sample's bits from the high end of its byte and scale it to 0 to 255. For
                // example, depth 4 and x 1 gives byte 0, shift 8 - 4 - 4 = 0 and mask 15, so a
                // value of 8 becomes 8 * 255 / 15 = 136.
                alpha[y * width + x] = depth switch
                {
                    16 => row[x * 2],
                    8 => row[x],
                    _ => (byte)(((row[x * depth / 8] >> (8 - depth - x * depth % 8)) & ((1 << depth) - 1)) * 255 / ((1 << depth) - 1)),
                };
            }
            (previous, row) = (row, previous);
        }
        return alpha;
    }

    static int Paeth(int a, int b, int c)
    {
        // Picks whichever of left, above and upper-left is closest to left + above - upper-left,
        // preferring a and then b on ties. For example, a 10, b 20, c 15 gives p 15 and distances
        // 5, 5 and 0, so c wins.
        int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
        return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
    }

    static void WriteChunk(Stream output, string type, byte[] data)
    {
        var head = new byte[8];
        WriteBigEndian(head, 0, (uint)data.Length);
        Encoding.ASCII.GetBytes(type).CopyTo(head, 4);
        output.Write(head, 0, 8);
        output.Write(data, 0, data.Length);
        var crc = new byte[4];
        // The CRC covers the type bytes (head offsets 4 to 7) and the data, but not the length. It
        // starts from all ones and is inverted at the end, as PNG chunks require.
        WriteBigEndian(crc, 0, Crc(Crc(0xFFFFFFFFu, head, 4, 4), data, 0, data.Length) ^ 0xFFFFFFFFu);
        output.Write(crc, 0, 4);
    }

    /// <summary>
    /// The standard reflected CRC-32 lookup table, with one entry for each byte value, built once
    /// when the class is first used.
    /// </summary>
    static readonly uint[] kCrcTable = Enumerable.Range(0, 256).Select(n =>
    {
        var c = (uint)n;
        for (var k = 0; k < 8; k++)
            c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
        return c;
    }).ToArray();

    /// <summary>
    /// Folds count bytes into a running CRC without the final inversion, so WriteChunk can chain
    /// its call over the type with its call over the data.
    /// </summary>
    static uint Crc(uint crc, byte[] data, int offset, int count)
    {
        for (var i = offset; i < offset + count; i++)
            crc = kCrcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
        return crc;
    }

    static uint ReadBigEndian(BinaryReader reader) => BigEndian(reader.ReadBytes(4), 0);

    /// <summary>
    /// Most significant byte first: the bytes 00 00 01 2C give 300.
    /// </summary>
    static uint BigEndian(byte[] data, int offset) => (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);

    static void WriteBigEndian(byte[] data, int offset, uint value)
    {
        data[offset] = (byte)(value >> 24);
        data[offset + 1] = (byte)(value >> 16);
        data[offset + 2] = (byte)(value >> 8);
        data[offset + 3] = (byte)value;
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using Gibbed.Draneto.TextureFormats.DDS;
using Gibbed.IO;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace SolneNia.Images;

/// <summary>
/// The program's image (IBitmap) over a GDI+ bitmap, 32 bits a pixel with alpha: loading and saving
/// image files, resizing, tiling, masks and overlays, and raw pixels in and out.
/// </summary>
public class WindowsBitmap : IBitmap
{
    public WindowsBitmap() : this(1, 1) { }

    public WindowsBitmap(int width, int height) : this(new Bitmap(width, height, PixelFormat.Format32bppArgb)) { }

    public WindowsBitmap(Bitmap bitmap)
    {
        Bitmap = bitmap;
    }

    public Bitmap Bitmap { get; private set; }

    public int Width => Bitmap.Width;
    public int Height => Bitmap.Height;

    // The pixels as BGRA bytes, row by row, and back.
    byte[] GetPixels()
    {
        var data = Bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        var pixels = new byte[Width * Height * 4];
        for (var y = 0; y < Height; y++)
            Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * Width * 4, Width * 4);
        Bitmap.UnlockBits(data);
        return pixels;
    }

    static Bitmap FromPixels(int width, int height, byte[] pixels)
    {
        var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        for (var y = 0; y < height; y++)
            Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
        bitmap.UnlockBits(data);
        return bitmap;
    }

    void Replace(Bitmap bitmap)
    {
        Bitmap?.Dispose();
        Bitmap = bitmap;
    }

    public void LoadBytes(byte[] data)
    {
        using var ms = new MemoryStream(data);
        LoadStream(ms);
    }

    public byte[] SaveBytes()
    {
        using var ms = new MemoryStream();
        SaveStream(ms);
        return ms.ToArray();
    }

    public void LoadStream(Stream s)
    {
        using var image = Image.FromStream(s);
        using var copy = new Bitmap(image);
        Replace(copy.Clone(new Rectangle(0, 0, image.Width, image.Height), PixelFormat.Format32bppArgb));
    }

    /// <summary>
    /// Saves as PNG.
    /// </summary>
    public void SaveStream(Stream s)
    {
        Bitmap.Save(s, ImageFormat.Png);
    }

    public void LoadFile(string s)
    {
        if (Path.GetExtension(s).Equals(".dds", StringComparison.OrdinalIgnoreCase))
        {
            using var dds = (WindowsBitmap)TC.DDS.DecompressImage(s);
            Replace((Bitmap)dds.Bitmap.Clone());
            return;
        }
        using var fs = File.OpenRead(s);
        LoadStream(fs);
    }

    /// <summary>
    /// The file's extension picks the format: dds, jpg, bmp, tga (as PNG bytes), else PNG.
    /// </summary>
    public void SaveFile(string s)
    {
        switch (Path.GetExtension(s).ToLowerInvariant())
        {
            case ".dds":
                File.WriteAllBytes(s, TC.DDS.CompressImage(this, false, CompressOption.None));
                break;
            case ".jpg":
            case ".jpeg":
                Bitmap.Save(s, ImageFormat.Jpeg);
                break;
            case ".bmp":
                Bitmap.Save(s, ImageFormat.Bmp);
                break;
            default:
                Bitmap.Save(s, ImageFormat.Png);
                break;
        }
    }

    /// <summary>
    /// The longer side becomes max_dimension, the other keeps the proportion.
    /// </summary>
    public IBitmap Resize(int max_dimension)
    {
        var scale = (double)max_dimension / Math.Max(Width, Height);
        return Resize(Math.Max(1, (int)Math.Round(Width * scale)), Math.Max(1, (int)Math.Round(Height * scale)));
    }

    public IBitmap Resize(int width, int height)
    {
        var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.CompositingMode = CompositingMode.SourceCopy;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            using var attributes = new ImageAttributes();
            attributes.SetWrapMode(WrapMode.TileFlipXY);
            g.DrawImage(Bitmap, new Rectangle(0, 0, width, height), 0, 0, Width, Height, GraphicsUnit.Pixel, attributes);
        }
        return new WindowsBitmap(bitmap);
    }

    /// <summary>
    /// An image of the given size filled with copies of this one.
    /// </summary>
    public IBitmap Tile(int width, int height)
    {
        var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bitmap))
        using (var brush = new TextureBrush(Bitmap, WrapMode.Tile))
        {
            g.FillRectangle(brush, 0, 0, width, height);
        }
        return new WindowsBitmap(bitmap);
    }

    /// <summary>
    /// The alpha channel as an opaque grey image.
    /// </summary>
    public IBitmap ExtractAlphaMask()
    {
        var pixels = GetPixels();
        for (var i = 0; i < pixels.Length; i += 4)
        {
            pixels[i] = pixels[i + 1] = pixels[i + 2] = pixels[i + 3];
            pixels[i + 3] = 255;
        }
        return new WindowsBitmap(FromPixels(Width, Height, pixels));
    }

    /// <summary>
    /// The part of the image inside the bounds of its visible (not fully transparent) pixels.
    /// </summary>
    public IBitmap ClipToMask()
    {
        var pixels = GetPixels();
        int minX = Width, minY = Height, maxX = -1, maxY = -1;
        for (var y = 0; y < Height; y++)
            for (var x = 0; x < Width; x++)
                if (pixels[(y * Width + x) * 4 + 3] != 0)
                {
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                }
        if (maxX < 0)
            return Copy();
        return new WindowsBitmap(Bitmap.Clone(new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1), PixelFormat.Format32bppArgb));
    }

    public IBitmap AddOverlay(IBitmap overlay) => Layered(this, overlay);

    public IBitmap AddUnderlay(IBitmap overlay) => Layered(overlay, this);

    // The images drawn in order, each stretched to this image's size.
    IBitmap Layered(params IBitmap[] layers)
    {
        var bitmap = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            foreach (WindowsBitmap layer in layers)
                g.DrawImage(layer.Bitmap, new Rectangle(0, 0, Width, Height));
        }
        return new WindowsBitmap(bitmap);
    }

    /// <summary>
    /// This image becomes the given images drawn over each other in order, at the first one's size.
    /// </summary>
    public void LoadComposite(IEnumerable<IBitmap> bmps)
    {
        var layers = bmps.ToArray();
        if (layers.Length == 0)
            return;
        Replace(new Bitmap(layers[0].Width, layers[0].Height, PixelFormat.Format32bppArgb));
        Replace(((WindowsBitmap)Layered(layers)).Bitmap);
    }

    /// <summary>
    /// Raw pixels row by row, bpp bytes each: 1 grey, 2 grey and alpha, 3 red, green, blue, 4 red,
    /// green, blue, alpha.
    /// </summary>
    public void LoadPixels(int width, int height, byte[] pixels, int bpp)
    {
        var bgra = new byte[width * height * 4];
        for (var i = 0; i < width * height; i++)
        {
            var p = i * bpp;
            byte r, g, b, a = 255;
            if (bpp < 3)
            {
                r = g = b = pixels[p];
                if (bpp == 2)
                    a = pixels[p + 1];
            }
            else
            {
                r = pixels[p]; g = pixels[p + 1]; b = pixels[p + 2];
                if (bpp > 3)
                    a = pixels[p + 3];
            }
            bgra[i * 4] = b; bgra[i * 4 + 1] = g; bgra[i * 4 + 2] = r; bgra[i * 4 + 3] = a;
        }
        Replace(FromPixels(width, height, bgra));
    }

    public void DropAlphaChannel()
    {
        var pixels = GetPixels();
        for (var i = 3; i < pixels.Length; i += 4)
            pixels[i] = 255;
        Replace(FromPixels(Width, Height, pixels));
    }

    /// <summary>
    /// A 3x3 box blur of every channel.
    /// </summary>
    public void Blur()
    {
        var pixels = GetPixels();
        var blurred = new byte[pixels.Length];
        for (var y = 0; y < Height; y++)
            for (var x = 0; x < Width; x++)
                for (var c = 0; c < 4; c++)
                {
                    int sum = 0, n = 0;
                    for (var dy = -1; dy <= 1; dy++)
                        for (var dx = -1; dx <= 1; dx++)
                        {
                            int sx = x + dx, sy = y + dy;
                            if (sx < 0 || sy < 0 || sx >= Width || sy >= Height)
                                continue;
                            sum += pixels[(sy * Width + sx) * 4 + c];
                            n++;
                        }
                    blurred[(y * Width + x) * 4 + c] = (byte)(sum / n);
                }
        Replace(FromPixels(Width, Height, blurred));
    }

    /// <summary>
    /// A copy with each colour channel kept to its top five bits (32 levels).
    /// </summary>
    public IBitmap ReduceColors()
    {
        var pixels = GetPixels();
        for (var i = 0; i < pixels.Length; i++)
            if (i % 4 != 3)
                pixels[i] = (byte)((pixels[i] & 0xF8) | (pixels[i] >> 5));
        return new WindowsBitmap(FromPixels(Width, Height, pixels));
    }

    /// <summary>
    /// Per row, the pixels (column to alpha) whose alpha is below v.
    /// </summary>
    public Dictionary<int, byte>[] GetTransparentPixels(int v)
    {
        var pixels = GetPixels();
        var rows = new Dictionary<int, byte>[Height];
        for (var y = 0; y < Height; y++)
        {
            rows[y] = new Dictionary<int, byte>();
            for (var x = 0; x < Width; x++)
            {
                var a = pixels[(y * Width + x) * 4 + 3];
                if (a < v)
                    rows[y][x] = a;
            }
        }
        return rows;
    }

    /// <summary>
    /// Clears (makes fully transparent) the inside of each loop, given in texture coordinates
    /// (0 to 1 across the image; x and y of each point).
    /// </summary>
    public void DrawCutouts(Vector3[][] loops)
    {
        using var g = Graphics.FromImage(Bitmap);
        g.CompositingMode = CompositingMode.SourceCopy;
        using var brush = new SolidBrush(System.Drawing.Color.Transparent);
        foreach (var loop in loops.Where(l => l.Length > 2))
            g.FillPolygon(brush, loop.Select(p => new PointF(p.X * Width, p.Y * Height)).ToArray());
    }

    /// <summary>
    /// The alpha of each 4x4 block (blocks row by row) that is not fully opaque: block index to its
    /// sixteen alpha values.
    /// </summary>
    public Dictionary<uint, byte[]> ExtractAlphaBlocks()
    {
        var pixels = GetPixels();
        var blocks = new Dictionary<uint, byte[]>();
        int columns = (Width + 3) / 4, rows = (Height + 3) / 4;
        for (var by = 0; by < rows; by++)
            for (var bx = 0; bx < columns; bx++)
            {
                var alpha = new byte[16];
                for (var i = 0; i < 16; i++)
                {
                    int x = bx * 4 + i % 4, y = by * 4 + i / 4;
                    alpha[i] = x < Width && y < Height ? pixels[(y * Width + x) * 4 + 3] : (byte)255;
                }
                if (alpha.Any(a => a != 255))
                    blocks[(uint)(by * columns + bx)] = alpha;
            }
        return blocks;
    }

    /// <summary>
    /// Writes a mask of the given size, one byte a pixel, as a white PNG image whose alpha holds the
    /// mask (so ExtractAlphaBlocks gives it back).
    /// </summary>
    public void WriteMask(int width, int height, byte[] bytes, Stream output_mask)
    {
        var pixels = new byte[width * height * 2];
        for (var i = 0; i < width * height; i++)
        {
            pixels[i * 2] = 255;
            pixels[i * 2 + 1] = bytes[i];
        }
        using var mask = new WindowsBitmap();
        mask.LoadPixels(width, height, pixels, 2);
        mask.SaveStream(output_mask);
    }

    public IBitmap Copy() => new WindowsBitmap(Bitmap.Clone(new Rectangle(0, 0, Width, Height), PixelFormat.Format32bppArgb));

    public void Dispose()
    {
        Bitmap?.Dispose();
        Bitmap = null;
    }

    /// <summary>
    /// An uncompressed DDS of the bitmap with all its mip levels: 32-bit BGRA, or one grey byte a
    /// pixel (luminance).
    /// </summary>
    public static byte[] SaveUncompressedDDS(Bitmap bitmap, bool luminance)
    {
        var levels = new List<byte[]>();
        using (var level = new WindowsBitmap((Bitmap)bitmap.Clone()))
        {
            int width = level.Width, height = level.Height;
            while (true)
            {
                using var scaled = (WindowsBitmap)level.Resize(width, height);
                var pixels = scaled.GetPixels();
                if (luminance)
                    pixels = Enumerable.Range(0, width * height)
                        .Select(i => (byte)((pixels[i * 4 + 2] * 299 + pixels[i * 4 + 1] * 587 + pixels[i * 4] * 114) / 1000))
                        .ToArray();
                levels.Add(pixels);
                if (width == 1 && height == 1)
                    break;
                width = Math.Max(1, width / 2);
                height = Math.Max(1, height / 2);
            }
        }
        var header = new Header
        {
            Size = Header.StructureSize,
            Flags = HeaderFlags.Texture | HeaderFlags.Mipmap | HeaderFlags.Pitch,
            Width = bitmap.Width,
            Height = bitmap.Height,
            PitchOrLinearSize = (uint)(bitmap.Width * (luminance ? 1 : 4)),
            MipMapCount = (uint)levels.Count,
            PixelFormat = luminance
                ? new Gibbed.Draneto.TextureFormats.DDS.PixelFormat { Size = Gibbed.Draneto.TextureFormats.DDS.PixelFormat.StructureSize, Flags = PixelFormatFlags.Luminance, RGBBitCount = 8, RedBitMask = 0xFF }
                : new Gibbed.Draneto.TextureFormats.DDS.PixelFormat { Size = Gibbed.Draneto.TextureFormats.DDS.PixelFormat.StructureSize, Flags = PixelFormatFlags.RGBA, RGBBitCount = 32, AlphaBitMask = 0xFF000000, RedBitMask = 0x00FF0000, GreenBitMask = 0x0000FF00, BlueBitMask = 0x000000FF },
            SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap,
        };
        using var ms = new MemoryStream();
        ms.WriteValueU32(0x20534444u);
        header.Serialize(ms, Endian.Little);
        foreach (var level in levels)
            ms.Write(level, 0, level.Length);
        return ms.ToArray();
    }
}

using System;
using System.IO;
using Color = System.Windows.Media.Color;

namespace SolneNia;

/// <summary>
/// The program's image services: the DDS and JNG texture compressors and the image factory that the
/// program sets up at start (AppModel.InitImages), and the conversion of image bytes from one file
/// type to another (png and the other picture files, dds, lrle as an uncompressed DDS, L8).
/// </summary>
public static class TC
{
    public static ITextureCompress DDS;
    public static ITextureCompress JNG;

    static Func<IBitmap> create_image;
    static Func<int, int, bool, Color?, IBitmap> create_sized_image;

    public static void Init(ITextureCompress dds, ITextureCompress jng, Func<IBitmap> createImage, Func<int, int, bool, Color?, IBitmap> createSizedImage)
    {
        DDS = dds;
        JNG = jng;
        create_image = createImage;
        create_sized_image = createSizedImage;
    }

    public static IBitmap CreateImage() => create_image();

    public static IBitmap CreateImage(int width, int height, bool alpha = false, Color? color = null) => create_sized_image(width, height, alpha, color);

    /// <summary>
    /// Reads the file and converts its bytes (typed by the file's extension) to the given type.
    /// </summary>
    public static byte[] ConvertData(string file, string to, bool requiresAlpha)
    {
        return ConvertData(Path.GetExtension(file), to, File.ReadAllBytes(file), requiresAlpha);
    }

    /// <summary>
    /// Converts image bytes from one type to another, each named by its extension (with or without
    /// the dot). The same type gives the bytes back unchanged; no bytes give null.
    /// </summary>
    public static byte[] ConvertData(string from, string to, byte[] data, bool requiresAlpha)
    {
        if (data == null || data.Length == 0)
            return null;
        from = Normalize(from);
        to = Normalize(to);
        if (from == to)
            return data;

        using var image = IsTexture(from) ? DDS.DecompressImage(data) : LoadImage(data);
        switch (to)
        {
            case "dds":
                return DDS.CompressImage(image, requiresAlpha, CompressOption.None);
            case "lrle":
                return DDS.CompressImage(image, true, CompressOption.Uncompressed);
            case "l8":
                return DDS.CompressImage(image, false, CompressOption.Luminance);
            default:
                return image.SaveBytes();
        }
    }

    static string Normalize(string type) => type.TrimStart('.').ToLowerInvariant();

    // The types held as DDS bytes; an lrle image is handed on as an uncompressed DDS.
    static bool IsTexture(string type) => type == "dds" || type == "lrle" || type == "l8";

    static IBitmap LoadImage(byte[] data)
    {
        var image = CreateImage();
        image.LoadBytes(data);
        return image;
    }
}

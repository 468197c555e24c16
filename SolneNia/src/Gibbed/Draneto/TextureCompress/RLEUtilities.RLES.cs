using System;
using System.IO;
using Gibbed.IO;
using SolneNia;

namespace Gibbed.Draneto.TextureCompress;

/// <summary>
/// RLES, the RLE2 texture with a mask beside it (the layout is in RLEUtilities.cs): the DDS and the
/// mask (an image whose alpha holds the mask) out of a stream, and back into one.
/// </summary>
public static partial class RLEUtilities
{
    /// <summary>
    /// Reads the RLES from the rest of the input; writes its DXT5 DDS to dds and its mask, as a PNG
    /// image of the top level's size, to mask. The data is little endian.
    /// </summary>
    public static void ExportFromRLES(Stream input, Stream dds, Stream mask, Endian endian)
    {
        if (endian != Endian.Little)
            throw new NotSupportedException("RLES data is little endian");
        var data = input.ReadBytes((int)(input.Length - input.Position));
        if (data.Length < 16 || BitConverter.ToUInt32(data, 0) != FourCC.DXT5 || BitConverter.ToUInt32(data, 4) != FourCC.RLES)
            throw new InvalidDataException("not an RLES image");
        var image = Export(data, out var maskBytes);
        dds.Write(image, 0, image.Length);
        using var maskImage = TC.CreateImage();
        maskImage.WriteMask(BitConverter.ToUInt16(data, 8), BitConverter.ToUInt16(data, 10), maskBytes, mask);
    }

    /// <summary>
    /// Writes a DXT5 DDS and its mask (null for none) as RLES.
    /// </summary>
    public static void ImportToRLES(byte[] dds, IBitmap mask, Stream output)
    {
        var data = Import(dds, FourCC.RLES, mask?.ExtractAlphaBlocks());
        output.Write(data, 0, data.Length);
    }
}

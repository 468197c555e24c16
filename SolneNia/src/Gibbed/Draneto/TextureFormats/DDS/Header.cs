/*
 * Reads and writes the DDS header as a fixed run of 32-bit fields, each in the byte order the
 * caller passes. Serialize and Deserialize walk the same field order and hand the middle 32 bytes
 * to the embedded PixelFormat, so a header written and read back in one byte order comes back
 * field for field. The order must match the file: seven leading fields (28 bytes), 44 reserved
 * bytes, the 32-byte pixel format, two flag words and 12 reserved bytes add up to StructureSize.
 */
using System.IO;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS;

/// <summary>
/// Eight 32-bit fields make the 32 bytes of StructureSize; because Header holds it as a field,
/// calling Deserialize on that field fills the header's own copy in place.
/// </summary>
public struct PixelFormat
{
    public const uint StructureSize = 32;

    public uint Size;
    public PixelFormatFlags Flags;
    public uint FourCC;
    public uint RGBBitCount;
    public uint RedBitMask;
    public uint GreenBitMask;
    public uint BlueBitMask;
    public uint AlphaBitMask;

    public void Serialize(Stream output, Endian endian)
    {
        output.WriteValueU32(Size, endian);
        output.WriteValueU32((uint)Flags, endian);
        output.WriteValueU32(FourCC, endian);
        output.WriteValueU32(RGBBitCount, endian);
        output.WriteValueU32(RedBitMask, endian);
        output.WriteValueU32(GreenBitMask, endian);
        output.WriteValueU32(BlueBitMask, endian);
        output.WriteValueU32(AlphaBitMask, endian);
    }

    public void Deserialize(Stream input, Endian endian)
    {
        Size = input.ReadValueU32(endian);
        Flags = (PixelFormatFlags)input.ReadValueU32(endian);
        FourCC = input.ReadValueU32(endian);
        RGBBitCount = input.ReadValueU32(endian);
        RedBitMask = input.ReadValueU32(endian);
        GreenBitMask = input.ReadValueU32(endian);
        BlueBitMask = input.ReadValueU32(endian);
        AlphaBitMask = input.ReadValueU32(endian);
    }
}

/// <summary>
/// The DDS file header (the 124 bytes after the "DDS " magic) and its pixel format block
/// (PixelFormat), read and written in a chosen byte order.
/// </summary>
public class Header
{
    /// <summary>
    /// Counts only the bytes after the four-byte magic, so block data in a file starts at byte 128.
    /// </summary>
    public const uint StructureSize = 124;

    public uint Size;
    public HeaderFlags Flags;
    public int Height;
    public int Width;
    public uint PitchOrLinearSize;
    public int Depth;
    public uint MipMapCount;
    public byte[] Reserved1 = new byte[11 * 4];
    public PixelFormat PixelFormat;
    public SurfaceFlags SurfaceFlags;
    public CubemapFlags CubemapFlags;
    public byte[] Reserved2 = new byte[3 * 4];

    public void Serialize(Stream output, Endian endian)
    {
        output.WriteValueU32(Size, endian);
        output.WriteValueU32((uint)Flags, endian);
        // Height is stored before Width, the reverse of the order GetDesc prints them in.
        output.WriteValueS32(Height, endian);
        output.WriteValueS32(Width, endian);
        output.WriteValueU32(PitchOrLinearSize, endian);
        output.WriteValueS32(Depth, endian);
        output.WriteValueU32(MipMapCount, endian);
        output.Write(Reserved1, 0, Reserved1.Length);
        PixelFormat.Serialize(output, endian);
        output.WriteValueU32((uint)SurfaceFlags, endian);
        output.WriteValueU32((uint)CubemapFlags, endian);
        output.Write(Reserved2, 0, Reserved2.Length);
    }

    public void Deserialize(Stream input, Endian endian)
    {
        Size = input.ReadValueU32(endian);
        Flags = (HeaderFlags)input.ReadValueU32(endian);
        Height = input.ReadValueS32(endian);
        Width = input.ReadValueS32(endian);
        PitchOrLinearSize = input.ReadValueU32(endian);
        Depth = input.ReadValueS32(endian);
        MipMapCount = input.ReadValueU32(endian);
        // Replaces the reserved arrays with freshly read ones of the same fixed lengths, so
        // Serialize writes them back unchanged.
        Reserved1 = input.ReadBytes(11 * 4);
        PixelFormat.Deserialize(input, endian);
        SurfaceFlags = (SurfaceFlags)input.ReadValueU32(endian);
        CubemapFlags = (CubemapFlags)input.ReadValueU32(endian);
        Reserved2 = input.ReadBytes(3 * 4);
    }

    /// <summary>
    /// A short description for lists, e.g. "DXT5 256x128, 9 mips"; an uncompressed image shows its
    /// bit count instead of a FourCC.
    /// </summary>
    public string GetDesc()
    {
        // The four FourCC bytes are read as ASCII in machine byte order, with surrounding spaces
        // trimmed; a FourCC of 0 gives, for an RGBBitCount of 32, "32 bit 64x64, 1 mips".
        var format = PixelFormat.FourCC != 0
            ? System.Text.Encoding.ASCII.GetString(System.BitConverter.GetBytes(PixelFormat.FourCC)).Trim()
            : PixelFormat.RGBBitCount + " bit";
        return $"{format} {Width}x{Height}, {MipMapCount} mips";
    }
}

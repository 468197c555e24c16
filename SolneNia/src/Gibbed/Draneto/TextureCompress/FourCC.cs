/*
 * Four-character codes packed into a uint with the first character in the low byte; DXT5 and L8
 * reuse the DDS definitions.
 */
namespace Gibbed.Draneto.TextureCompress;

internal static class FourCC
{
    public const uint DXT5 = TextureFormats.DDS.FourCC.DXT5;
    public const uint RLE  = 'R' | 'L' << 8 | 'E' << 16 | ' ' << 24;
    public const uint RLE2 = 'R' | 'L' << 8 | 'E' << 16 | '2' << 24;
    public const uint RLES = 'R' | 'L' << 8 | 'E' << 16 | 'S' << 24;
    public const uint L8   = TextureFormats.DDS.FourCC.L8;
}

/*
 * Format code constants for the texture compression namespace.
 */
namespace Gibbed.Draneto.TextureCompress
{
    internal static class FourCC
    {
        public const uint DXT5 = 0x35545844;
        public const uint RLE = 0x20454C52;
        public const uint RLE2 = 0x32454C52;
        public const uint RLES = 0x53454C52;
    }
}

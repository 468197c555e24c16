/*
 * DDS format codes stored as 32-bit constants, for comparing with the code read from a header.
 */
namespace Gibbed.Draneto.TextureFormats.DDS
{
    public static class FourCC
    {
        public const uint DST1 = 0x31545344;
        public const uint DST3 = 0x33545344;
        public const uint DST5 = 0x35545344;
        public const uint DXT1 = 0x31545844;
        public const uint DXT3 = 0x33545844;
        public const uint DXT5 = 0x35545844;
        public const uint ATI2 = 0x32495441;
    }
}

/*
 * Bit values for DDS header fields: header flags, pixel format flags, surface capabilities and
 * cubemap faces.
 */
using System;

namespace Gibbed.Draneto.TextureFormats.DDS
{
    public enum CubemapFlags
    {
        /// <summary>
        /// Each face value includes the 0x200 bit. OR-ing all six faces gives exactly AllFaces,
        /// 0xFE00.
        /// </summary>
        PositiveX = 0x600,
        NegativeX = 0xA00,
        PositiveY = 0x1200,
        NegativeY = 0x2200,
        PositiveZ = 0x4200,
        NegativeZ = 0x8200,
        AllFaces = 0xFE00,
    }

    /// <summary>
    /// Texture is itself several bits (0x1007), so test for it by matching the full mask rather
    /// than any single bit.
    /// </summary>
    [Flags]
    public enum HeaderFlags : uint
    {
        Texture = 0x1007,
        Mipmap = 0x20000,
        Volume = 0x800000,
        Pitch = 0x8,
        LinerSize = 0x80000,
    }

    [Flags]
    public enum PixelFormatFlags : uint
    {
        FourCC = 0x4,
        RGB = 0x40,
        /// <summary>
        /// RGBA is RGB plus the 0x1 bit.
        /// </summary>
        RGBA = 0x41,
        Luminance = 0x20000,
    }

    public enum SurfaceFlags
    {
        Texture = 0x1000,
        Mipmap = 0x400008,
        Cubemap = 0x8,
    }

    public enum VolumeFlags
    {
        Volume = 0x200000,
    }
}

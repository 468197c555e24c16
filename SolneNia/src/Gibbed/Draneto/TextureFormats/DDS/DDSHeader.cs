/*
 * Bit flags and four-character codes for the DDS texture header. Composite members OR single bits
 * together, so one value tests or sets several fields at once.
 */
using System;
using Gibbed.IO;

namespace Gibbed.Draneto.TextureFormats.DDS;

[System.Flags]
public enum HeaderFlags : uint
{
    Caps = 1 << 0,
    Height = 1 << 1,
    Width = 1 << 2,
    Pitch = 1 << 3,
    PixelFormat = 1 << 12,
    Mipmap = 1 << 17,
    LinearSize = 1 << 19,
    Volume = 1 << 23,

    /// <summary>
    /// Caps, Height, Width and PixelFormat combine to 0x1 | 0x2 | 0x4 | 0x1000 = 0x1007.
    /// </summary>
    Texture = Caps | Height | Width | PixelFormat
}

[System.Flags]
public enum PixelFormatFlags : uint
{
    FourCC = 1 << 2,
    RGB = 1 << 6,
    RGBA = RGB | 1 << 0,
    Luminance = 1 << 17,
}

[System.Flags]
public enum SurfaceFlags
{
    Texture = 1 << 12,
    /// <summary>
    /// C# allows Cubemap to be referenced before its declaration, and Mipmap = 0x400000 | 0x8 =
    /// 0x400008.
    /// </summary>
    Mipmap = (1 << 22) | Cubemap,
    Cubemap = 1 << 3,
}

public enum VolumeFlags
{
    Volume = 1 << 21,
}

public enum CubemapFlags
{
    /// <summary>
    /// Every face includes bit 9 (0x200), so AllFaces evaluates to 0xFE00.
    /// </summary>
    PositiveX = (1 << 10) | (1 << 9),
    NegativeX = (1 << 11) | (1 << 9),
    PositiveY = (1 << 12) | (1 << 9),
    NegativeY = (1 << 13) | (1 << 9),
    PositiveZ = (1 << 14) | (1 << 9),
    NegativeZ = (1 << 15) | (1 << 9),
    AllFaces = PositiveX | NegativeX | PositiveY | NegativeY | PositiveZ | NegativeZ,
}

public static class FourCC
{
    /// <summary>
    /// Characters are packed from the low byte upward; for example, DXT5 = 0x44 | 0x58&lt;&lt;8 |
    /// 0x54&lt;&lt;16 | 0x35&lt;&lt;24 = 0x35545844.
    /// </summary>
    public const uint DST1 = 'D' | 'S' << 8 | 'T' << 16 | '1' << 24;
    public const uint DST3 = 'D' | 'S' << 8 | 'T' << 16 | '3' << 24;
    public const uint DST5 = 'D' | 'S' << 8 | 'T' << 16 | '5' << 24;
    public const uint DXT1 = 'D' | 'X' << 8 | 'T' << 16 | '1' << 24;
    public const uint DXT3 = 'D' | 'X' << 8 | 'T' << 16 | '3' << 24;
    public const uint DXT5 = 'D' | 'X' << 8 | 'T' << 16 | '5' << 24;
    public const uint ATI2 = 'A' | 'T' << 8 | 'I' << 16 | '2' << 24;
    public const uint L8 = 'L' | '8' << 8 | ' ' << 16 | ' ' << 24;
}

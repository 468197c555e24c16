/*
 * Option and result enums for a texture compression library: alpha handling, color transform,
 * error kinds, output format, input format, mipmap filter, quality, rounding, texture type and
 * wrapping.
 */
namespace Nvidia.TextureTools
{
    public enum AlphaMode
    {
        None = 0,
        Transparency = 1,
        Premultiplied = 2,
    }

    public enum ColorTransform
    {
        None = 0,
        Linear = 1,
    }

    public enum Error
    {
        InvalidInput = 0,
        UserInterruption = 1,
        UnsupportedFeature = 2,
        CudaError = 3,
        Unknown = 4,
        FileOpen = 5,
        FileWrite = 6,
    }

    /// <summary>
    /// Several names share a value. RGB and RGBA are both 0, and each BCn name equals its DXT
    /// counterpart (for example, BC3 = DXT5 = 4). Converting a value back to a name therefore
    /// yields only one of them.
    /// </summary>
    public enum Format
    {
        RGB = 0,
        RGBA = 0,
        DXT1 = 1,
        DXT1a = 2,
        DXT3 = 3,
        DXT5 = 4,
        DXT5n = 5,
        BC1 = 1,
        BC1a = 2,
        BC2 = 3,
        BC3 = 4,
        BC3n = 5,
        BC4 = 6,
        BC5 = 7,
    }

    public enum InputFormat
    {
        BGRA_8UB = 0,
    }

    public enum MipmapFilter
    {
        Box = 0,
        Triangle = 1,
        Kaiser = 2,
    }

    public enum Quality
    {
        Fastest = 0,
        Normal = 1,
        Production = 2,
        Highest = 3,
    }

    public enum RoundMode
    {
        None = 0,
        /// <summary>
        /// The three rounding modes differ only in which power of two a non-power-of-two size moves
        /// to; None leaves sizes as they are.
        /// </summary>
        ToNextPowerOfTwo = 1,
        ToNearestPowerOfTwo = 2,
        ToPreviousPowerOfTwo = 3,
    }

    public enum TextureType
    {
        Texture2D = 0,
        TextureCube = 1,
    }

    public enum WrapMode
    {
        Clamp = 0,
        Repeat = 1,
        Mirror = 2,
    }
}

/*
 * Names the reasons a texture is rejected, from non-DDS input to pixel-format mismatches.
 */
namespace Gibbed.Draneto.TextureCompress;

public enum RLEErrorCode
{
    NotDDS,
    NotDXT5,
    NoMipMaps,
    InvalidSize,
    BadPixelFormat,
    RequiresUncompressed
}

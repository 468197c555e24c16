/*
 * Error codes for rejected input in the texture compression namespace.
 */
namespace Gibbed.Draneto.TextureCompress
{
    public enum RLEErrorCode
    {
        NotDDS = 0,
        NotDXT5 = 1,
        NoMipMaps = 2,
        InvalidSize = 3,
        BadPixelFormat = 4,
    }
}

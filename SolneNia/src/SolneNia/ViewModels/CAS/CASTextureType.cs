/*
 * CAS texture kinds, from Diffuse at zero through ColorShiftMask at five.
 */
namespace SolneNia.ViewModels.CAS
{
    public enum CASTextureType
    {
        Diffuse,
        Shadow,
        Specular,
        Normal,
        Emission,
        ColorShiftMask
    }
}

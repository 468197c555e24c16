/*
 * Three animation project options: clip pack, override, or CAS trait override.
 */
namespace SolneNia.Shared
{
    public enum AnimationProjectOption
    {
        ClipPack,
        Override,
        CASTraitOverride
    }
}

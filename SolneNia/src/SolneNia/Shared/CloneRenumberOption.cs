/*
 * Six clone renumbering options, numbered in declaration order from Standalone at zero.
 */
namespace SolneNia.Shared
{
    public enum CloneRenumberOption
    {
        Standalone,
        SharedPrototype,
        Override,
        AddSwatch,
        StandaloneMesh,
        NewPrototype,
    }
}

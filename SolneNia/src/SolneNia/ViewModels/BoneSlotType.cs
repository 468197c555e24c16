/*
 * Bone slot kinds with explicit values, from None at 0 through Routing at 4.
 */
namespace SolneNia.ViewModels
{
    public enum BoneSlotType
    {
        None = 0,
        Container = 1,
        Target = 2,
        Effect = 3,
        Routing = 4,
    }
}

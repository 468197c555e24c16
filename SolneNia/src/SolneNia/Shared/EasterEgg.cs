/*
 * A single member, Easter, explicitly set to zero.
 */
namespace SolneNia.Shared
{
    public enum EasterEgg
    {
        Easter = 0,
    }
}

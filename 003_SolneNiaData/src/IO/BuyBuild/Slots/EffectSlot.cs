/*
 * Declares an effect slot that adds no members to Slot.
 */
namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class EffectSlot : Slot
    {
    }
}

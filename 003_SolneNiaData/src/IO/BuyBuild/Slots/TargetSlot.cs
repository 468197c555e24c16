/*
 * Target slot with no members beyond those it inherits from Slot.
 */
namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class TargetSlot : Slot
    {
    }
}

/*
 * Declares a routing slot that adds no members to Slot.
 */
namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class RoutingSlot : Slot
    {
    }
}

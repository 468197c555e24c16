namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents a slot that serves as a hookup point for other buggery.
/// </summary>
public class RoutingSlot : Slot
{
}

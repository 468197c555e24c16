namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents a buff slot that acquires a particular effect.
/// </summary>
public class EffectSlot : Slot
{
}

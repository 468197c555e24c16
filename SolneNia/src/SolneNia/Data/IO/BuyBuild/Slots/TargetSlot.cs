/*
 * Adds nothing to Slot; its own type keeps target slots in their separate list and stream group.
 */
using System.Numerics;

namespace SolneNia.Data.IO.BuyBuild.Slots;

public class TargetSlot : Slot
{
}

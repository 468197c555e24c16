/*
 * Slot sizes stored as a byte: Small is 0, Medium 1 and Large 2.
 */
namespace SolneNia.ViewModels
{
    public enum SlotSize : byte
    {
        Small = 0,
        Medium = 1,
        Large = 2,
    }
}


namespace SolneNia.Data.IO.Animation;

public class SubrootBoneSlot
{
    private const string SUBROOT = "b__subroot__";

    public SubrootBoneSlot(IBoneSlot slot)
    {
        Slot = slot;
    }

    public IBoneSlot Slot { get; }

    public int Number
    {
        get
        {
            var number = -1;

            foreach (var part in Slot.Name.Split('_'))
            {
                // The first underscore-separated part that parses as an int wins, so
                // "b__subroot__3" gives 3. A name with no numeric part yields -1.
                if (int.TryParse(part, out var parsed))
                {
                    number = parsed;
                    break;
                }
            }

            return number;
        }
        // Replaces the whole name; setting 3 gives "b__subroot__3".
        set => Slot.Name = SUBROOT + value;
    }

    public static bool Is(IBoneSlot slt)
    {
        // Lowercasing makes the match case-insensitive.
        if (slt.Name.ToLower().Contains(SUBROOT))
        {
            return true;
        }

        return false;
    }
}

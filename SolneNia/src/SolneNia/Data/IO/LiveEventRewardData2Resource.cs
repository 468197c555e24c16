/*
 * Binds the live-event layout to LiveEventRewardData under its type id.
 */
namespace SolneNia.Data.IO;

public class LiveEventRewardData2Resource : LiveEventResourceBase<LiveEventRewardData>
{
    public static uint Type = 780803746u;

    public LiveEventRewardData2Resource() : base(Type)
    {
    }
}

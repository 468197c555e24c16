namespace SolneNia.Data.IO;

/// <summary>
/// Only this reward type gets a parameterless constructor that sets its resource type.
/// </summary>
public class LiveEventRewardDataResource : LiveEventResourceBase<LiveEventRewardData>
{
    public static uint Type = 2473860663u;

    public LiveEventRewardDataResource() : base(Type)
    {
    }
}

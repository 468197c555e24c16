/*
 * Pairs the reward data shape with its own resource type id.
 */
namespace SolneNia.Data.IO;

public class LiveEventRewardDataResource : LiveEventResourceBase<LiveEventRewardData>
{
    /// <summary>
    /// The parameterless constructor passes this to the base constructor.
    /// </summary>
    public static uint Type = 2473860663u;

    public LiveEventRewardDataResource() : base(Type)
    {
    }
}

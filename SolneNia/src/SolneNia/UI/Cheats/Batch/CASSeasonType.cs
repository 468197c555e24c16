/*
 * Season choices: None at zero, then Hot, Cold and Both.
 */
namespace SolneNia.UI.Cheats.Batch
{
    public enum CASSeasonType
    {
        None = 0,
        Hot,
        Cold,
        Both
    }
}

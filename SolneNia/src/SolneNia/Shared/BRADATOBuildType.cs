/*
 * Build types: Alpha, Beta, or CommunityTested, with Alpha as zero.
 */
namespace SolneNia.Shared
{
    public enum BRADATOBuildType
    {
        Alpha,
        Beta,
        CommunityTested
    }
}

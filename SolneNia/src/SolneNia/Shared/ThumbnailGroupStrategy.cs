/*
 * Two thumbnail grouping strategies: Size and InstanceLeft8.
 */
namespace SolneNia.Shared
{
    public enum ThumbnailGroupStrategy
    {
        Size,
        InstanceLeft8
    }
}

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A resource that carries the pack it belongs to and its pack flags (the pack-id command and
    /// the pack icon read and set them).
    /// </summary>
    public interface IPackID
    {
        PackID PackID { get; }

        PackFlags PackFlags { get; }
    }
}

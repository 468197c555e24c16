// A resource that carries the pack it belongs to and its pack flags (the pack-id command and the pack icon read and set them).
namespace SolneNia.Data.IO.BuyBuild
{
    public interface IPackID
    {
        PackID PackID { get; }

        PackFlags PackFlags { get; }
    }
}

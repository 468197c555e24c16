// IContributeResourceNames: a resource that can name the resources it lists (the warehouse calls
// LoadNames when it opens one).
namespace SolneNia.Data.IO.Core
{
    public interface IContributeResourceNames
    {
        void LoadNames();
    }
}

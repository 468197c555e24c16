// ITemporaryResource: marks a resource the package drops from its cache once it has been saved.
namespace SolneNia.Data.IO.Package
{
    public interface ITemporaryResource
    {
    }
}

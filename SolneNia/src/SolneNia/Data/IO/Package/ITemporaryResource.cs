namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Marks a resource the package drops from its cache once it has been saved.
    /// </summary>
    public interface ITemporaryResource
    {
    }
}

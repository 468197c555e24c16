namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Marks a catalog resource that stands beside an object definition of the same instance (the
    /// object catalog and the spawner); swatch views test for it to load the definition.
    /// </summary>
    public interface IBuyBuildCatalogDefinitonResource
    {
    }
}

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A catalog resource's name and description string keys, which cloning rehashes and the
    /// catalog editor sets.
    /// </summary>
    public interface ICatalogNameDescription
    {
        uint NameKey { get; set; }

        uint DescKey { get; set; }
    }
}

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// A resource or item that is made for one species.
    /// </summary>
    public interface ISpecies
    {
        Species Species { get; }
    }
}

// A resource or item that is made for one species.
namespace SolneNia.Data.IO.CAS
{
    public interface ISpecies
    {
        Species Species { get; }
    }
}

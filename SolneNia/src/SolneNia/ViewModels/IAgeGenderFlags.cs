/*
 * Exposes age and gender flags from the CAS data namespace.
 */
namespace SolneNia.ViewModels
{
    public interface IAgeGenderFlags
    {
        Data.IO.CAS.AgeGenderFlags AgeGenderFlags { get; }
    }
}

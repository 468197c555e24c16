/*
 * Exposes a settable CAS body type.
 */
using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels
{
    public interface IHasBodyType
    {
        BodyType BodyType { get; set; }
    }
}

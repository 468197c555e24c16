// The tuning editor's source of enum values (EnumRepository holds them by enum type).
namespace SolneNia.TuningEditor.Data
{
    public interface IEnumRepository
    {
    }
}

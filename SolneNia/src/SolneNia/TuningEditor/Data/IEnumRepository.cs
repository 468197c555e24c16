namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The tuning editor's source of enum values (EnumRepository holds them by enum type).
    /// </summary>
    public interface IEnumRepository
    {
    }
}

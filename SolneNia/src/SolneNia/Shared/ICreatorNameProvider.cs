/*
 * Supplies a creator name and a boolean check on it.
 */
namespace SolneNia.Shared
{
    public interface ICreatorNameProvider
    {
        string CreatorName { get; }
        bool CheckCreatorName();
    }
}
